/*
 * Runs one stored procedure for a transfer search and returns its rows as an entity list. It also
 * has two helpers that run a query the caller has already built: one for a whole result and one
 * for a paged result. Each list-returning method checks the manager's connection first. On every
 * failure path it hands back a new empty list rather than null or an exception.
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
    /// <summary>
    /// Runs procGetTransferStyleItems for one SKU between two inventory groups. SearchBy runs
    /// it; the procedure result has no key, so GetById gives null.
    /// </summary>
    public class procGetTransferStyleItemService : IPersistenceService<procGetTransferStyleItem>, IDisposable
    {
        public void Dispose()
        {
        }

        public procGetTransferStyleItem GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        public EntityList<procGetTransferStyleItem> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Starts empty, so a disconnected manager, a DTO of another type or a failed query all
            // yield an empty list; it is replaced only once the query returns.
            var entities = new EntityList<procGetTransferStyleItem>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
			try
            {
				// A null or differently typed searchParams fails this test, so nothing is queried
				// and nothing is logged.
				if(searchParams is procGetTransferStyleItemsSearchDTO)
				{
					var dto = searchParams as procGetTransferStyleItemsSearchDTO;
					 // Result rows map onto procGetTransferStyleItem, and the four parameters
					 // below are bound by name, so their names must match the procedure's own.
					 StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procGetTransferStyleItems", typeof(procGetTransferStyleItem));
                    query.Parameters.Add(new RdbParameter("@pCompanyCode", System.Data.DbType.Int64) { Value = dto.CompanyCode });
					query.Parameters.Add(new RdbParameter("@pSku", System.Data.DbType.String) { Value = dto.Sku });
					query.Parameters.Add(new RdbParameter("@pFromInvGroupId", System.Data.DbType.Int64) { Value = dto.FromInvGroupId });
					query.Parameters.Add(new RdbParameter("@pToInvGroupId", System.Data.DbType.Int64) { Value = dto.ToInvGroupId });

					// Calls the manager directly, so the strategy argument is not applied here,
					// unlike in ToEntityList.
					entities = manager.GetEntities<procGetTransferStyleItem>(query);
				}
			
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; entities still holds the empty list because the
                // assignment above never completed.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entities;
        }

        /// <summary>
        /// Runs a query built elsewhere; the caller supplies its text and parameters.
        /// </summary>
        public EntityList<procGetTransferStyleItem> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procGetTransferStyleItem>();
            }
            try
            {
                return PmUtilities.GetEntities<procGetTransferStyleItem>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached only after an exception, so a failed query gives an empty list, not null.
            return new EntityList<procGetTransferStyleItem>();
        }

        public EntityList<procGetTransferStyleItem> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procGetTransferStyleItem>();
            }
            try
            {
                // Paging comes from the PagedRdbQuery together with PmUtilities.GetPages.
                return PmUtilities.GetPages<procGetTransferStyleItem>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procGetTransferStyleItem>();
        }
    }
}
