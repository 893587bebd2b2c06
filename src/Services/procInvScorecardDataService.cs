/*
 * Loads scorecard data for one company and one month by running procInvScorecardData. It returns
 * an empty list if the manager is disconnected, the search object is not the expected DTO, or the
 * call fails.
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
    public class procInvScorecardDataService : IDisposable
    {
        public void Dispose()
        {
        }

        public EntityList<procInvScorecardData> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<procInvScorecardData>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
			try
            {
				// A null searchParams fails this type test too and returns the empty list.
				if(searchParams is procInvScorecardDataSearchDTO)
				{
					var dto = searchParams as procInvScorecardDataSearchDTO;

					 StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procInvScorecardData", typeof(procInvScorecardData));
                    query.Parameters.Add(new RdbParameter("@pCompanyCode", DbType.Int64) { Value = dto.CompanyCode });
					// The DTO's StartDate fills the procedure's month-start parameter; no other
					// date from the DTO is sent.
					query.Parameters.Add(new RdbParameter("@pMonthStart", DbType.DateTime) { Value = dto.StartDate });


					entities = PmUtilities.GetEntities<procInvScorecardData>(manager, query, strategy);
				}
			
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so entities stays empty.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entities;
        }
    }
}
