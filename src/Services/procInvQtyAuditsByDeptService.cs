/*
 * Runs the procInvQtyAuditsByDept stored procedure to fetch inventory quantity audit rows for one
 * company within a date window. The rows are filtered by an increment flag and two id lists and
 * returned as an entity list. A disconnection, a mismatched search type or a thrown error yields
 * an empty list.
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
    public class procInvQtyAuditsByDeptService : IDisposable
    {
        public void Dispose()
        {
        }

        public EntityList<procInvQtyAuditsByDept> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<procInvQtyAuditsByDept>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
			try
            {
				// Only this DTO type triggers the query; anything else, including null, returns
				// the empty list without logging.
				if(searchParams is procInvQtyAuditsByDeptSearchDTO)
				{
					var dto = searchParams as procInvQtyAuditsByDeptSearchDTO;

					 StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procInvQtyAuditsByDept", typeof(procInvQtyAuditsByDept));
                    query.Parameters.Add(new RdbParameter("@pCompanyCode", DbType.Int64) { Value = dto.CompanyCode });
					query.Parameters.Add(new RdbParameter("@pStartDate", DbType.DateTime) { Value = dto.StartDate });
					query.Parameters.Add(new RdbParameter("@pEndDate", DbType.DateTime) { Value = dto.EndDate });
					query.Parameters.Add(new RdbParameter("@pIncrement", DbType.Boolean) { Value = dto.Increment });
					// Both id filters travel as plain strings, so the caller must format them the
					// way the procedure reads them; this method does not check their content.
					query.Parameters.Add(new RdbParameter("@pQtyChangedReasonIds", DbType.String) { Value = dto.QtyChangedReasonIds });
					query.Parameters.Add(new RdbParameter("@pQtyTypeIds", DbType.String) { Value = dto.QtyTypeIds });


					entities = PmUtilities.GetEntities<procInvQtyAuditsByDept>(manager, query, strategy);
				}
			
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so callers cannot tell a failure from a search with no
                // matches.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entities;
        }
    }
}
