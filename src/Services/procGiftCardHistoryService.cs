/*
 * Fetches gift card history for one company over a date range by running the procGiftCardHistory
 * stored procedure. It returns an empty list when the manager is disconnected, the search object
 * is of another type, or the call throws.
 */
using System;
using EntityServices.DTO;
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System.Data;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class procGiftCardHistoryService : IDisposable
    {
        public void Dispose()
        {
        }

        public EntityList<procGiftCardHistory> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Stays empty unless the query succeeds, so callers get an empty list rather than null
            // on every failure path.
            var entities = new EntityList<procGiftCardHistory>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
			try
            {
				if(searchParams is procGiftCardHistorySearchDTO)
				{
					var dto = searchParams as procGiftCardHistorySearchDTO;

					 StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procGiftCardHistory", typeof(procGiftCardHistory));
                    query.Parameters.Add(new RdbParameter("@pCompanyCode", DbType.Int64) { Value = dto.CompanyCode });
					query.Parameters.Add(new RdbParameter("@pStartDate", DbType.DateTime) { Value = dto.StartDate });
					query.Parameters.Add(new RdbParameter("@pEndDate", DbType.DateTime) { Value = dto.EndDate });


					// Goes through PmUtilities.GetEntities, so the caller's strategy is applied.
					entities = PmUtilities.GetEntities<procGiftCardHistory>(manager, query, strategy);
				}
			
            }
            catch (Exception ex)
            {
                // Exceptions are logged with empty context strings and not rethrown.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entities;
        }
    }
}
