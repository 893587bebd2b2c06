/*
 * Calls the dbo.procGetNextSku stored procedure with three values from a procGetNextSkuSearchDTO
 * and returns its rows as procGetNextSku entities. It follows the same path as the
 * next-available-SKU service: connection check, DTO type test, parameter build, one call, and an
 * empty list on each failure path.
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
    public class procGetNextSkuService : IDisposable
    {
        
        public void Dispose()
        {
        }

        /// <summary>
        /// strategy is unused, and exCoreInfo must be non-null because it is read before the try.
        /// </summary>
        public EntityList<procGetNextSku> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<procGetNextSku> entities = new EntityList<procGetNextSku>();
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return entities;
            }
            try
            {
                if (searchParams is procGetNextSkuSearchDTO)
                {
                    procGetNextSkuSearchDTO searchParameters = searchParams as procGetNextSkuSearchDTO;
                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procGetNextSku", typeof(procGetNextSku));
                    // The DTO's NextSku is sent under the name @newId; the property and parameter
                    // names differ.
                    RdbParameter nextIdparam = new RdbParameter("@newId", System.Data.DbType.Int64);
                    nextIdparam.Value = searchParameters.NextSku;
                    query.Parameters.Add(nextIdparam);
                    // This procedure's company parameter is spelled @companycode, in lower case,
                    // not @companyCode as in the next-available-SKU call.
                    RdbParameter comcodeparam = new RdbParameter("@companycode", System.Data.DbType.Int64);
                    comcodeparam.Value = searchParameters.CompanyCode;
                    query.Parameters.Add(comcodeparam);
                    RdbParameter incrementparam = new RdbParameter("@increment", System.Data.DbType.Boolean);
                    incrementparam.Value = searchParameters.Increment;
                    query.Parameters.Add(incrementparam);

                    // Runs once without strategy, and the returned rows become the result.
                    entities = manager.GetEntities<procGetNextSku>(query);
                    
                    
                }

                
            }
            catch (Exception ex)
            {
                // Logged and swallowed, which leaves the empty list as the return value.
                logger.LogException(ex, exCoreInfo);
            }
            return entities;
        }
    }
}
