/*
 * Runs the dbo.procDupTransactionNumFix stored procedure for one company code and returns its rows
 * as procDupTransactionNumFix entities. It checks the connection first, requires a matching search
 * DTO, and logs and swallows query exceptions.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Data;

namespace EntityServices.Services
{
    public class procDupTransactionNumFixService : IDisposable
    {
        public void Dispose() { }

        /// <summary>
        /// Requires a procDupTransactionNumFixSearchDTO. A null or differently typed searchParams,
        /// a disconnected manager, or a query exception each leave the returned list empty.
        /// </summary>
        public EntityList<RT2_5.Models.procDupTransactionNumFix> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<procDupTransactionNumFix>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                if (searchParams is procDupTransactionNumFixSearchDTO)
                {
                    var castedSearchParams = searchParams as procDupTransactionNumFixSearchDTO;

                    var sQ = new StoredProcRdbQuery("dbo", "procDupTransactionNumFix", typeof(procDupTransactionNumFix));
                    // CompanyCode is bound as an Int64 under @companyCode, the procedure's only
                    // parameter.
                    sQ.Parameters.Add(new RdbParameter("@companyCode", DbType.Int64) { Value = castedSearchParams.CompanyCode });

                    entities = PmUtilities.GetEntities<procDupTransactionNumFix>(manager, sQ, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }

            return entities;
        }
    }
}
