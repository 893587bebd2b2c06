/*
 * Fetches label information for a set of products within one inventory group by running
 * procProductLabelInfo. It returns an empty list when the manager is disconnected, when
 * searchParams is not the label DTO, or when the call throws.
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
    public class procProductLabelInfoService : IDisposable
    {
        public void Dispose()
        {
        }

        public EntityList<procProductLabelInfo> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<procProductLabelInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
			try
            {
				if(searchParams is procProductLabelInfoSearchDTO)
				{
					var dto = searchParams as procProductLabelInfoSearchDTO;

					 StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procProductLabelInfo", typeof(procProductLabelInfo));
                    // These parameter names lack the @p prefix used by most services here, so they
                    // must match this procedure's own names exactly.
                    query.Parameters.Add(new RdbParameter("@invGroupId", DbType.Int64) { Value = dto.InvGroupId });
					// The product ids go as one string; this method neither splits nor validates
					// it.
					query.Parameters.Add(new RdbParameter("@productIds", DbType.String) { Value = dto.ProductIds });


					entities = PmUtilities.GetEntities<procProductLabelInfo>(manager, query, strategy);
				}
			
            }
            catch (Exception ex)
            {
                // Logged only; the caller receives the untouched empty list.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entities;
        }
    }
}
