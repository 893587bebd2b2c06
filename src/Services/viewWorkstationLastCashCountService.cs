using System;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Provides data access and query operations for <see cref="viewWorkstationLastCashCount"/> entities.
    /// Supports retrieval by Id, search, and conversion to entity lists.
    /// </summary>
    public class viewWorkstationLastCashCountService : IPersistenceService<viewWorkstationLastCashCount>
    {
        /// <summary>
        /// Disposes the service instance.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Retrieves a single <see cref="viewWorkstationLastCashCount"/> by its primary key (WorkstationId).
        /// </summary>
        /// <param name="manager">The active <see cref="PersistenceManager"/>.</param>
        /// <param name="Id">The WorkstationId to retrieve.</param>
        /// <param name="logger">Logger service for error and info logging.</param>
        /// <param name="strategy">Query strategy (e.g., cache, fetch mode).</param>
        /// <param name="loggingLevel">Logging verbosity.</param>
        /// <returns>
        /// The matching <see cref="viewWorkstationLastCashCount"/> instance if found;
        /// otherwise null (no rows, not connected, or on error).
        /// </returns>
        /// <remarks>
        /// This method assumes <c>WorkstationId</c> uniquely identifies a record within the current query context.
        /// </remarks>
        public viewWorkstationLastCashCount GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Checked before the query is built. A disconnected manager gives null, the same
            // result as a missing row, so the return value alone cannot tell the two cases apart.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(viewWorkstationLastCashCount));

                // Predicate on WorkstationId
                query.AddClause(viewWorkstationLastCashCountDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, Id);

                // GetEntity yields a single entity, so the view is relied on to hold at most one
                // row per WorkstationId.
                return manager.GetEntity<viewWorkstationLastCashCount>(query, strategy);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so a failed query also returns null,
                // just like a miss.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Searches for <see cref="viewWorkstationLastCashCount"/> based on provided search criteria.
        /// </summary>
        /// <param name="manager">The active <see cref="PersistenceManager"/>.</param>
        /// <param name="searchParams">The search DTO.</param>
        /// <param name="logger">Logger service for error and info logging.</param>
        /// <param name="strategy">Query strategy to control fetch and caching behavior.</param>
        /// <param name="loggingLevel">Logging verbosity.</param>
        /// <returns>
        /// An <see cref="EntityList{TEntity}"/> containing matching records.
        /// Returns an empty list if no matches or on error.
        /// </returns>
        public EntityList<viewWorkstationLastCashCount> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created up front so that every early exit and failure path returns this empty list
            // and never null.
            var viewWorkstationLastCashCount = new EntityList<viewWorkstationLastCashCount>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewWorkstationLastCashCount;
            }

            try
            {
                // Any other DTO type, or a null searchParams, skips the query and falls through to
                // the empty list with nothing logged.
                if (searchParams is viewWorkstationLastCashCountSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewWorkstationLastCashCount));
                        var dto = searchParams as viewWorkstationLastCashCountSearchDTO;
                        if (dto.CompanyCode > 0)
                        {
                            query.AddClause(viewWorkstationLastCashCountDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        }

                        return PmUtilities.GetEntities<viewWorkstationLastCashCount>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return viewWorkstationLastCashCount;
        }

        /// <summary>
        /// Executes a non-paged query and returns all results as an <see cref="EntityList{TEntity}"/>.
        /// </summary>
        /// <param name="manager">The active <see cref="PersistenceManager"/>.</param>
        /// <param name="logger">Logger service for error and info logging.</param>
        /// <param name="query">The <see cref="RdbQuery"/> to execute.</param>
        /// <param name="strategy">Query strategy to control fetch and caching behavior.</param>
        /// <param name="loggingLevel">Logging verbosity.</param>
        /// <returns>
        /// An <see cref="EntityList{TEntity}"/> containing all query results; empty on error.
        /// </returns>
        public EntityList<viewWorkstationLastCashCount> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var viewWorkstationLastCashCount = new EntityList<viewWorkstationLastCashCount>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewWorkstationLastCashCount;
            }

            try
            {
                // The query runs exactly as given, so any filters are the caller's responsibility.
                return PmUtilities.GetEntities<viewWorkstationLastCashCount>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return viewWorkstationLastCashCount;
        }

        /// <summary>
        /// Executes a paged query and returns results as an <see cref="EntityList{TEntity}"/>.
        /// </summary>
        /// <param name="manager">The active <see cref="PersistenceManager"/>.</param>
        /// <param name="logger">Logger service for error and info logging.</param>
        /// <param name="query">The <see cref="PagedRdbQuery"/> describing paging and predicates.</param>
        /// <param name="strategy">Query strategy to control fetch and caching behavior.</param>
        /// <param name="loggingLevel">Logging verbosity.</param>
        /// <returns>
        /// An <see cref="EntityList{TEntity}"/> containing all paged results; empty on error.
        /// </returns>
        /// <remarks>
        /// Uses a high page size (<c>int.MaxValue</c>).
        /// </remarks>
        public EntityList<viewWorkstationLastCashCount> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var viewWorkstationLastCashCount = new EntityList<viewWorkstationLastCashCount>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewWorkstationLastCashCount;
            }

            try
            {
                // int.MaxValue is passed as the page size, so this service puts no cap on the rows
                // per page.
                return PmUtilities.GetPages<viewWorkstationLastCashCount>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return viewWorkstationLastCashCount;
        }
    }
}
