/*
 * Asks the procNextFlashSku stored procedure for the next rows for a company and returns them as
 * an entity list. It takes the company code directly instead of a search object. The list is empty
 * on disconnection or error.
 */
using System;
using EntityServices.DTO;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System.Data;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class procNextFlashSkuService : IDisposable
    {
        public void Dispose()
        {
        }

        public EntityList<procNextFlashSku> GetNext(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<procNextFlashSku>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
			try
            {
				 StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procNextFlashSku", typeof(procNextFlashSku));
                    query.Parameters.Add(new RdbParameter("@pCompanyCode", DbType.Int64) { Value = companyCode });


                // Calls the manager directly, so the strategy argument is accepted but not used.
                entities = manager.GetEntities<procNextFlashSku>(query);
            }
            catch (Exception ex)
            {
                // Logged and swallowed; the empty list created above is returned.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entities;
        }
    }
}
