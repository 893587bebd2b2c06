/*
 * Reads rows of the viewStoreProductSearch view through a PersistenceManager, sending every fetch
 * through the shared viewStoreProductSearchQueue.Instance rather than querying the manager
 * directly. Each public method first checks the connection with PmUtilities.IsConnected. If that
 * check fails, the method logs and returns null or an empty list instead of throwing. Exceptions
 * from building or running a query are logged and swallowed the same way, so callers see an empty
 * result rather than an error. SearchBy pages through the filtered query to load every matching
 * row, then answers with a cache-only rerun of that query.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.QueryClasses;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    /// <summary>
    /// The class holds no fields or state of its own, so Dispose has nothing to release.
    /// </summary>
    public class viewStoreProductSearchService : IPersistenceService<viewStoreProductSearch>
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Looks up one row by matching Id against PkIdEntityColumn. Null comes back both when the
        /// manager is disconnected and when the lookup throws, so a null result alone does not tell
        /// the caller which happened.
        /// </summary>
        public viewStoreProductSearch GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            else
            {
                try
                {
                    var query = new RdbQuery(typeof(viewStoreProductSearch));
                    query.AddClause(viewStoreProductSearchDataRow.PkIdEntityColumn, EntityQueryOp.EQ, Id);
                    // The queue singleton performs the fetch with the caller's strategy, so that
                    // argument decides whether the cache or the database is consulted.
                    return viewStoreProductSearchQueue.Instance.GetEntity(manager, query, strategy, logger, loggingLevel);
                }
                catch (Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    return null;
                }
            }
        }

        /// <summary>
        /// Never returns null. A null searchParams, or one of any other type, fails the is test and
        /// yields the empty retVal. After a logged exception, retVal holds whatever pages were
        /// appended before the failure.
        /// </summary>
        public EntityList<viewStoreProductSearch> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewStoreProductSearch> retVal = new EntityList<viewStoreProductSearch>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }
            else
            {
                try
                {
                    if (searchParams is viewStoreProductSearchSearchDTO)
                    {
                        try
                        {
                            var query = new RdbQuery(typeof(viewStoreProductSearch));

                            var usr = (searchParams as viewStoreProductSearchSearchDTO);

                            // A zero or negative InvGroupId means no group filter. For example, a
                            // DTO with InvGroupId 0 pages through the whole view, while InvGroupId
                            // 7 keeps only rows whose InvGroupId is 7.
                            if (usr.InvGroupId > 0)
                            {
                                query.AddClause(viewStoreProductSearchDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, usr.InvGroupId);
                            } 
                            
                            // Wraps the filtered query so that the same clauses are read one page
                            // at a time, with usr.PageSize rows per page.
                            var pagedQuery = new PagedRdbQuery(query);

                            pagedQuery.PageSize = usr.PageSize;

                            pagedQuery.PagesShouldOverlap = false;

                            var nextPage = new EntityList<viewStoreProductSearch>();

                            // The do-while always fetches at least one page. Each pass fetches the
                            // current page, logs its page number and row count, advances the paged
                            // query, then appends any rows to retVal.
                            do
                            {
                                nextPage = viewStoreProductSearchQueue.Instance.GetEntities(manager, pagedQuery, strategy, logger, loggingLevel);

                                logger.LogTrace("viewStoreProductSearchService", String.Format("Get Entity Page Number {0}, Record Count: {1}", pagedQuery.CurrentPage, nextPage?.Count ?? 0), loggingLevel);

                                // NextPage runs before the IsLastPage test in the while condition,
                                // so the loop ends according to the paged query's state after
                                // advancing.
                                pagedQuery.NextPage();

                                if (nextPage.Count > 0)
                                {
                                    retVal.AddRange(nextPage);
                                }

                            } while (!pagedQuery.IsLastPage);

                            logger.LogTrace("viewStoreProductSearchService", "Get Entities Final List", loggingLevel);

                            // The value handed back is not retVal. The unpaged query is rerun with
                            // CacheOnly, so the result is the set of matching rows in the
                            // manager's cache, which the paging loop has just filled.
                            return viewStoreProductSearchQueue.Instance.GetEntities(manager, query, QueryStrategy.CacheOnly, logger, loggingLevel);
                        }
                        catch (Exception e)
                        {
                            logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Reached only for exceptions outside the inner try. Either catch path falls
                    // through to return retVal.
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                }

                return retVal;
            }
        }

        /// <summary>
        /// Runs a query the caller has already built through the same queue singleton. Returns an
        /// empty list when disconnected or when the fetch throws.
        /// </summary>
        public EntityList<viewStoreProductSearch> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewStoreProductSearch> retVal = new EntityList<viewStoreProductSearch>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }
            else
            {
                try
                {
                    return viewStoreProductSearchQueue.Instance.GetEntities(manager, query, strategy, logger, loggingLevel);
                }
                catch (Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);

                    return retVal;
                }
            }
        }

        /// <summary>
        /// Hands the PagedRdbQuery to the queue's paged overload in a single call. Unlike SearchBy,
        /// it does not loop over pages itself.
        /// </summary>
        public EntityList<viewStoreProductSearch> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewStoreProductSearch> retVal = new EntityList<viewStoreProductSearch>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }
            else
            {
                try
                {
                    return viewStoreProductSearchQueue.Instance.GetEntities(manager, query, strategy, logger, loggingLevel);
                }
                catch (Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);

                    return retVal;
                }
            }
        }
    }
}
