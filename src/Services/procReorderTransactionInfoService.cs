/*
 * Loads reorder transaction details for an inventory group and a transaction by running
 * dbo.procReorderTransactionInfo. SearchBy checks the manager's connection, then runs the query
 * only when searchParams is a procReorderTransactionInfoSearchDTO. It sends two Int64 identifiers
 * and loads entities through PmUtilities with the caller's strategy. Failures are logged and not
 * rethrown, so callers get an empty list whenever the query cannot run or fails.
 */
using System;
using System.Data;
using System.Data.Common;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class procReorderTransactionInfoService: IDisposable
    {
        public void Dispose()
        {

        }
        public EntityList<procReorderTransactionInfo> SearchBy
        (
            PersistenceManager manager
            , IDataTransmissionObject searchParams  //exclude values as appropriate
            , ILoggingService logger
            , QueryStrategy strategy
            , string loggingLevel
        )
        {
            var retVal = new EntityList<procReorderTransactionInfo>();

            // Without a connection the empty list returns at once, before the try block.
            if (!PmUtilities.IsConnected(manager, logger,loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!",loggingLevel);
                return retVal;
            }
                

            try
            {
                // Any other DTO type, or null, leaves retVal empty without logging.
                if (searchParams is DTO.procReorderTransactionInfoSearchDTO)
                {
                    var analysisSearchParams = searchParams as DTO.procReorderTransactionInfoSearchDTO;
                    var qry = new StoredProcRdbQuery("dbo", "procReorderTransactionInfo", typeof(procReorderTransactionInfo));

                    // @invGroupId and @transactionId are both Int64 values copied from the DTO
                    // without checks.
                    RdbParameter ps1 = new RdbParameter("@invGroupId", DbType.Int64);
                    ps1.Value = analysisSearchParams.InvGroupId;
                    qry.Parameters.Add(ps1);

                    RdbParameter ps2 = new RdbParameter("@transactionId", DbType.Int64);
                    ps2.Value = analysisSearchParams.TransactionId;
                    qry.Parameters.Add(ps2);

                    // PmUtilities applies the caller's strategy to this fetch.
                    retVal = PmUtilities.GetEntities<procReorderTransactionInfo>(manager, qry, strategy);
                }

            }
            catch (Exception ex)
            {
                // Logged with blank context and swallowed, so a failed query and an empty result
                // look the same to callers.
                logger.LogException(ex, exInfo: string.Empty, currentClassName: string.Empty, currentMethod: string.Empty, loggingLevel: loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return retVal;
            
        }
    }
}
