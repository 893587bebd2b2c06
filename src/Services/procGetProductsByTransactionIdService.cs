/*
 * Runs dbo.procGetProductsByTransactionId for the search object's Id and returns the rows as
 * procGetProductsByTransactionId entities, writing stage timings to a trace log. No connection
 * check is made before querying. One stopwatch spans the whole call. The other is passed by ref to
 * LogLineUtil.Timing after the build and execute stages. These timings are appended to a single
 * log line.
 */
using System;
using System.Data;
using RT2_5.Models;
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class procGetProductsByTransactionIdService : IDisposable
    {
        #region IDispose
        public void Dispose() { }
        #endregion

        public EntityList<RT2_5.Models.procGetProductsByTransactionId> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            System.Diagnostics.Stopwatch stopwatch = System.Diagnostics.Stopwatch.StartNew();
            System.Diagnostics.Stopwatch timeKeeper = System.Diagnostics.Stopwatch.StartNew();

            // The {0} placeholder is filled at the end by string.Format with a full-process
            // timing, so the trace's first line carries the total.
            string logLine = "SearchBy Timing: {0}";

            EntityList<RT2_5.Models.procGetProductsByTransactionId> results = new EntityList<RT2_5.Models.procGetProductsByTransactionId>();
            try
            {
                // When the object is null or of another type, no query runs and the build and
                // execute timings are never appended.
                if (searchParams is EntityServices.DTO.procGetProductsByTransactionIdSearchDTO)
                {
                    EntityServices.DTO.procGetProductsByTransactionIdSearchDTO myParams = searchParams as EntityServices.DTO.procGetProductsByTransactionIdSearchDTO;
                    StoredProcRdbQuery q = new StoredProcRdbQuery("dbo", "procGetProductsByTransactionId", typeof(RT2_5.Models.procGetProductsByTransactionId));

                    // Parameters
                    q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@pTransactionId", DbType.Int64) { Value = myParams.Id });

                    logLine += LogLineUtil.Timing(Environment.NewLine + "Build Query", ref timeKeeper);

                    results = PmUtilities.GetEntities<RT2_5.Models.procGetProductsByTransactionId>(manager, q, strategy, 1);
                    logLine += LogLineUtil.Timing(Environment.NewLine + "Execute Query", ref timeKeeper);

                }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false); }


            // Comes after the try/catch, so the trace is written even when the query threw or the
            // search type did not match. Those cases simply lack the stage entries.
            logLine += LogLineUtil.Timing(Environment.NewLine + "Full Process", ref stopwatch);
            logLine = string.Format(logLine, LogLineUtil.Timing("Full Process", ref stopwatch));

            // Logged under the service's own name at the caller's logging level, once for every
            // call.
            logger.LogTrace("procGetProductsByTransactionIdService", logLine, loggingLevel);

            return results;
        }


    }
}
