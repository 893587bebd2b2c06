using System;
using System.Linq;
using System.Collections.Generic;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;

namespace EntityServices.Services
{
    /// <summary>
    /// This is a service object for retrieving viewProductCatalogSearch records.
    /// </summary>
    public class viewProductCatalogSearchService : IPersistenceService<viewProductCatalogSearch>, IDisposable
    { 
        /// <summary>
        /// Implementation of IDisposable. Nothing needs to be released.
        /// </summary>
        public void Dispose()
        {
            // Nothing is released here; the PersistenceManager passed to each method belongs to
            // the caller and is never disposed by this service.
            return;
        }

        /// <summary>
        /// Get a viewProductCatalogSearch based on its primary key value: Id.
        /// </summary>
        /// <param name="manager">A PersistenceManager which to run the query against.</param>
        /// <param name="Id">A value contained by the record.</param>
        /// <param name="logger">A logging mechanism which to report errors, information, and warnings to.</param>
        /// <param name="strategy">The data source from which to load the record: cache, database, or both, and in what order.</param>
        /// <param name="loggingLevel">The level from which to have log messages output.</param>
        /// <returns>A viewProductCatalogSearch entity or null if it does not find a record.</returns>
        public viewProductCatalogSearch GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A disconnected manager yields null, the same value as a missing record, so callers
            // cannot tell the two apart from the result alone.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return null; }
            // Build the query predicate.
            try
            {
                var query = new RdbQuery(typeof(viewProductCatalogSearch));
                query.AddClause(viewProductCatalogSearchDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, Id);

				viewProductCatalogSearch viewProductCatalogSearchEntity = manager.GetEntity<viewProductCatalogSearch>(query, strategy);
				return viewProductCatalogSearchEntity;
            }
            catch (Exception e)
            {
                // Any query failure is logged and also turned into null, so it looks like "not
                // found" to the caller.
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Get a list of viewProductCatalogSearch entities.
        /// </summary>
        /// <param name="manager">A PersistenceManager which to run the query against.</param>
        /// <param name="searchParams">A viewProductCatalogSearch object to base the search criteria on.</param>
        /// <param name="logger">A logging mechanism which to report errors, information, and warnings to.</param>
        /// <param name="strategy">The data source from which to load the record: cache, database, or both, and in what order.</param>
        /// <param name="loggingLevel">The level from which to have log messages output.</param>
        /// <returns>An EntityList containing viewProductCatalogSearch entities that matched the search parameters.</returns>
        public EntityList<viewProductCatalogSearch> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
			// The list is created before the connection check so that every early exit returns an
			// empty list rather than null, and callers can enumerate the result without a null
			// check.
			EntityList<viewProductCatalogSearch> viewProductCatalogSearch = new EntityList<viewProductCatalogSearch>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return viewProductCatalogSearch; }
            
			try
            {
				//Build the query and query predicate with the DTO.
				if (searchParams is viewProductCatalogSearchSearchDTO)
				{
					try
					{
						var query = new RdbQuery(typeof(viewProductCatalogSearch));
						var searchDto = (viewProductCatalogSearchSearchDTO)searchParams;

						// An InvGroupId of zero or less adds no clause, so the query is unfiltered
						// and matches every row.
						if (searchDto.InvGroupId > 0){ 
							query.AddClause(viewProductCatalogSearchDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, searchDto.InvGroupId);
						}

						//Run the query with paged query for memory usage, pull and agregate all pages.
						var pagedQuery = new PagedRdbQuery(query) { PageSize = searchDto.PageSize, PagesShouldOverlap = false };
						
						// The do-while runs the body at least once, so one fetch always happens
						// even when a single page covers everything.
						do
						{
							EntityList<viewProductCatalogSearch> viewProductCatalogSearchList = PmUtilities.GetEntities<viewProductCatalogSearch>(manager, pagedQuery, strategy, 1);
							logger.LogTrace(nameof(viewProductCatalogSearchService), $"Get Entity Page Number {pagedQuery.CurrentPage}, Record Count: {viewProductCatalogSearchList?.Count ?? 0}", loggingLevel);
							
							// The page is advanced before the loop condition is tested, so
							// IsLastPage reflects the position after this step.
							pagedQuery.NextPage();
							
							// Only non-empty pages are added to the accumulated list.
							if (viewProductCatalogSearchList.Count > 0)
							{
								viewProductCatalogSearch.AddRange(viewProductCatalogSearchList);
							}

						} while (!pagedQuery.IsLastPage);

						logger.LogTrace(nameof(viewProductCatalogSearchService), $"Get Entities Final List", loggingLevel);
						
						// On success the result is read back from the cache only, so it holds what
						// the loop has loaded into the manager, not the accumulated list itself.
						return PmUtilities.GetEntities<viewProductCatalogSearch>(manager, query, QueryStrategy.CacheOnly, 1);
					}
					catch (Exception ex)
					{
						// After logging, control falls through to the final return, which hands
						// back whatever pages were added before the failure.
						logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
					}
				}
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

			// This is reached when searchParams is not a viewProductCatalogSearchSearchDTO,
			// including when it is null, since the type test is false for null, or after an
			// exception. The result is then empty or partial.
			return viewProductCatalogSearch;
        }

        /// <summary>
        /// Get a list of viewProductCatalogSearch entities.
        /// </summary>
        /// <param name="manager">A PersistenceManager which to run the query against.</param>
        /// <param name="logger">A logging mechanism which to report errors, information, and warnings to.</param>
        /// <param name="query">An RdbQuery to base the search criteria on.</param>
        /// <param name="strategy">The data source from which to load the record: cache, database, or both, and in what order.</param>
        /// <param name="loggingLevel">The level from which to have log messages output.</param>
        /// <returns>An EntityList containing viewProductCatalogSearch entities that matched the search parameters.</returns>
        public EntityList<viewProductCatalogSearch> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
			EntityList<viewProductCatalogSearch> viewProductCatalogSearch = new EntityList<viewProductCatalogSearch>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return viewProductCatalogSearch; }
            
			try
            {
				// If GetEntities throws, the assignment never happens, so the caller receives the
				// empty list created above.
				viewProductCatalogSearch = PmUtilities.GetEntities<viewProductCatalogSearch>(manager, query, strategy, 1);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

			return viewProductCatalogSearch;
        }

        /// <summary>
        /// Get a list of viewProductCatalogSearch entities.
        /// </summary>
        /// <param name="manager">A PersistenceManager which to run the query against.</param>
        /// <param name="logger">A logging mechanism which to report errors, information, and warnings to.</param>
		/// <param name="query">A PagedRdbQuery to base the search criteria on.</param>
        /// <param name="strategy">The data source from which to load the record: cache, database, or both, and in what order.</param>
        /// <param name="loggingLevel">The level from which to have log messages output.</param>
        /// <returns>An EntityList containing viewProductCatalogSearch entities that matched the search parameters.</returns>
		public EntityList<viewProductCatalogSearch> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
			EntityList<viewProductCatalogSearch> viewProductCatalogSearch = new EntityList<viewProductCatalogSearch>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return viewProductCatalogSearch; }
            
			try
            {
				// Passing int.MaxValue as the page cap means no practical limit: every page of the
				// query is fetched.
				viewProductCatalogSearch = PmUtilities.GetPages<viewProductCatalogSearch>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

			return viewProductCatalogSearch;
        }

		/// <summary>
        /// Get a list of viewProductCatalogSearch entities.
        /// </summary>
        /// <param name="manager">A PersistenceManager which to run the query against.</param>
        /// <param name="logger">A logging mechanism which to report errors, information, and warnings to.</param>
		/// <param name="query">A PagedRdbQuery to base the search criteria on.</param>
        /// <param name="strategy">The data source from which to load the record: cache, database, or both, and in what order.</param>
        /// <param name="loggingLevel">The level from which to have log messages output.</param>
		/// <param name="maxPages">The maximum number of pages to retrieve.</param>
        /// <returns>An EntityList containing viewProductCatalogSearch entities that matched the search parameters.</returns>
		public EntityList<viewProductCatalogSearch> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel, int maxPages)
        {
			EntityList<viewProductCatalogSearch> viewProductCatalogSearch = new EntityList<viewProductCatalogSearch>();
			if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return viewProductCatalogSearch; }
            
			try
            {
				// maxPages is passed through unchanged as the page cap; as with the overload
				// above, a failure leaves the empty list in place.
				viewProductCatalogSearch = PmUtilities.GetPages<viewProductCatalogSearch>(manager, query, strategy, maxPages);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

			return viewProductCatalogSearch;
        }
    }
}
