/*
 * Runs the dbo.procBeginQtyByDate stored procedure and returns its rows as procBeginQtyByDate
 * entities. SearchBy first checks the manager's connection. Only when the search object is a
 * procBeginQtyByDateSearchDTO does it build a query from that object's company code, start date
 * and inventory group id, then hand the query to PmUtilities.GetEntities. A failed connection
 * check, a wrong search type or a thrown exception each yield an empty list rather than an error.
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
    public class procBeginQtyByDateService : IDisposable
    {
        #region IDispose
        /// <summary>
        /// Holds no resources, so disposing does nothing; the IDisposable shape only lets callers
        /// wrap the service in a using block.
        /// </summary>
        public void Dispose() { }
        #endregion

        public EntityList<RT2_5.Models.procBeginQtyByDate> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Starts empty so that every early exit, type mismatch or caught exception still hands
            // back a non-null list.
            EntityList<RT2_5.Models.procBeginQtyByDate> results = new EntityList<RT2_5.Models.procBeginQtyByDate>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return results;
            }
            try
            {
                if (searchParams is EntityServices.DTO.procBeginQtyByDateSearchDTO)
                {
                    EntityServices.DTO.procBeginQtyByDateSearchDTO myParams = searchParams as EntityServices.DTO.procBeginQtyByDateSearchDTO;
                    StoredProcRdbQuery q = new StoredProcRdbQuery("dbo", "procBeginQtyByDate", typeof(RT2_5.Models.procBeginQtyByDate));


                                        // Parameters
                                        q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@pCompanyCode", DbType.Int64) { Value = myParams.CompanyCode });
q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@pStartDate", DbType.DateTime) { Value = myParams.StartDate });
q.Parameters.Add(new IdeaBlade.Rdb.RdbParameter("@invGroupId", DbType.Int32) { Value = myParams.InvGroupId });

                    // The result replaces the empty list only if this call returns normally; if it
                    // throws, the catch logs the exception and the empty list is returned.
                    results = PmUtilities.GetEntities<RT2_5.Models.procBeginQtyByDate>(manager, q, strategy, 1);


                                    }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
            return results;
        }
    }
}
