/*
 * Calls the dbo.procGetNextAvailableSku stored procedure with four values from a
 * procGetNextAvailableSkuSearchDTO and returns its rows as procGetNextAvailableSku entities.
 * SearchBy checks the manager connection, builds and adds each parameter, and runs the procedure
 * once. Without a connection, for another DTO type, or after a logged exception, it returns an
 * empty list.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using EntityServices.Interfaces;
using EntityServices.Models;
using EntityServices.DTO;
using RT2_5.Models.Unmapped;
using EntityServices.Utilities;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    public class procGetNextAvailableSkuService : IDisposable
    {
        
        public void Dispose()
        {
        }

        /// <summary>
        /// strategy is not used. exCoreInfo is read before the try block, so a null exCoreInfo
        /// throws straight to the caller.
        /// </summary>
        public EntityList<procGetNextAvailableSku> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<procGetNextAvailableSku> entities = new EntityList<procGetNextAvailableSku>();
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return entities;
            }
            try
            {
                // Null or a different DTO type leaves the list empty, with nothing logged.
                if (searchParams is procGetNextAvailableSkuSearchDTO)
                {
                    procGetNextAvailableSkuSearchDTO searchParameters = searchParams as procGetNextAvailableSkuSearchDTO;
                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procGetNextAvailableSku", typeof(procGetNextAvailableSku));
                    // TestSku, BatchSize and CompanyCode go as Int64 and Increment as Boolean,
                    // each added right after it is built.
                    RdbParameter testskuparam = new RdbParameter("@testSku", System.Data.DbType.Int64);
                    testskuparam.Value = searchParameters.TestSku;
                    query.Parameters.Add(testskuparam);
                    RdbParameter batchSizeparam = new RdbParameter("@batchSize", System.Data.DbType.Int64);
                    batchSizeparam.Value = searchParameters.BatchSize;
                    query.Parameters.Add(batchSizeparam);
                    RdbParameter comcodeparam = new RdbParameter("@companyCode", System.Data.DbType.Int64);
                    comcodeparam.Value = searchParameters.CompanyCode;
                    query.Parameters.Add(comcodeparam);
                   
                    RdbParameter incrementparam = new RdbParameter("@increment", System.Data.DbType.Boolean);
                    incrementparam.Value = searchParameters.Increment;
                    query.Parameters.Add(incrementparam);

                    // Runs the procedure once with the four parameters, and its rows replace the
                    // empty list.
                    entities = manager.GetEntities<procGetNextAvailableSku>(query);
                    
                    
                }

                
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the method still returns the empty
                // list.
                logger.LogException(ex, exCoreInfo);
            }
            return entities;
        }
    }
}
