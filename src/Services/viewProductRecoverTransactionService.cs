using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    /// <summary>
    /// A service class for the <see cref="viewProductRecoverTransaction"/> entity.
    /// </summary>
    public class viewProductRecoverTransactionService : IPersistenceService<viewProductRecoverTransaction>, IDisposable
    {
        /// <summary>
        /// Fetches a specified <see cref="viewProductRecoverTransaction"/> corresponding to the ID in question.
        /// </summary>
        /// <param name="manager">A PersistenceManager</param>
        /// <param name="Id">The ID of the viewProductRecoverTransaction</param>
        /// <param name="strategy">The query strategy for query (by default, local only)</param>
        /// <param name="loggingLevel">The logging level (by default, ADO logging is disabled)</param>
        /// <returns>The <see cref="viewProductRecoverTransaction"/></returns>
        public viewProductRecoverTransaction GetById(PersistenceManager manager,
                                       long Id,
                                       ILoggingService logger,
                                       QueryStrategy strategy,
                                       string loggingLevel)
        {
            // retVal ends up null when the connection check fails and when the query throws, so
            // callers must handle a null result.
            viewProductRecoverTransaction retVal;
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            else
            {
                try
                {
                    // The query matches one row on the Id column with EQ; the cast below assumes
                    // GetEntity hands back a viewProductRecoverTransaction.
                    var query = new RdbQuery(typeof(viewProductRecoverTransaction));
                    query.AddClause(viewProductRecoverTransactionDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    retVal = (viewProductRecoverTransaction)manager.GetEntity(query, strategy);
                }
                catch (Exception ex)
                {
                    // Query and cast failures are logged with empty context strings and become a
                    // null result rather than an exception.
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    retVal = null;
                }
            }

            return retVal;
        }


        /// <summary>
        /// Gets the viewProductRecoverTransaction entities by id list.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="ids">The ids.</param>
        /// <param name="strategy">The strategy.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="exCoreInfo">The ex core info.</param>
        /// <returns>EntityList&lt;viewProductRecoverTransaction&gt;.</returns>
        public EntityList<viewProductRecoverTransaction> GetByIdList(PersistenceManager manager,
                                                               List<long> ids,
                                                               ILoggingService logger,
                                                               QueryStrategy strategy,
                                                               ExCoreInfo exCoreInfo)
        {
            // Ids are fetched in batches of at most staggerCount, so each In clause stays bounded.
            // The list passed in is left unchanged.
            var retVal = new EntityList<viewProductRecoverTransaction>();
            try
            {
                // For example, 450 ids give two loop batches of 200, then the call after the loop
                // fetches the remaining 50. Exactly 200 ids skip the loop, because the test is
                // strictly greater, and go out in one call.
                var staggerCount = 200;
                ids = ids.ToList();
                while (ids.Count > staggerCount)
                {
                    // Take copies the batch into a new list before RemoveRange drops those ids, so
                    // these two lines must stay in this order or ids would be skipped.
                    var tList = ids.Take(staggerCount).ToList();
                    ids.RemoveRange(0, staggerCount);
                    retVal.AddRange(GetByIdList_retreive(manager, tList, logger, strategy, exCoreInfo));
                }
                // The remainder always gets a call, even when it is empty, as happens when ids
                // started empty.
                retVal.AddRange(GetByIdList_retreive(manager, ids, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // A null ids list throws at the Count check and lands here. The returned list
                // keeps whatever batches were added before a failure.
                logger.LogException(ex, exCoreInfo, false);
            }
            return retVal;
        }

        /// <summary>
        /// Runs one In query for a single batch. A failing batch is logged and contributes an empty
        /// list, so the caller still keeps the other batches' results.
        /// </summary>
        private EntityList<viewProductRecoverTransaction> GetByIdList_retreive(PersistenceManager manager,
                                                               List<long> ids,
                                                               ILoggingService logger,
                                                               QueryStrategy strategy,
                                                               ExCoreInfo exCoreInfo)
        {
            var retVal = new EntityList<viewProductRecoverTransaction>();
            try
            {
                var query = new RdbQuery(typeof(viewProductRecoverTransaction));
                query.AddClause(viewProductRecoverTransactionDataRow.IdEntityColumn, EntityQueryOp.In, ids);
                retVal = PmUtilities.GetEntities<viewProductRecoverTransaction>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }
            return retVal;
        }


        /// <summary>
        /// Fetches the <see cref="EntityList<viewProductRecoverTransaction>"/> using search parameters.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="searchParams">The search params.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="strategy">The strategy.</param>
        /// <param name="loggingLevel">The logging level.</param>
        /// <returns>The <see cref="EntityList<viewProductRecoverTransaction>"/> matching the search criteria</returns>
        public EntityList<viewProductRecoverTransaction> SearchBy(PersistenceManager manager,
                                                                 IDataTransmissionObject searchParams,
                                                                 ILoggingService logger,
                                                                 QueryStrategy strategy,
                                                                 string loggingLevel)
        {
            var resultsList = new EntityList<viewProductRecoverTransaction>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultsList;
            }
            else
            {
                try
                {
                    // Search params of any other type return an empty list without querying.
                    if (searchParams is viewProductRecoverTransactionSearchDTO)
                    {
                        try
                        {
                            var query = new RdbQuery(typeof(viewProductRecoverTransaction));
                            var vSearch = (searchParams as viewProductRecoverTransactionSearchDTO);

                            // Only a positive Id adds a filter. An Id of zero or less leaves the
                            // query with no clause, so every row of the view is fetched.
                            if (vSearch.Id > 0) { query.AddClause(viewProductRecoverTransactionDataRow.IdEntityColumn, EntityQueryOp.EQ, vSearch.Id); }

                            resultsList = PmUtilities.GetEntities<viewProductRecoverTransaction>(manager, query, strategy);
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

                return resultsList;
            }
        }

        /// <summary>
        /// Transform the current query into an <see cref="EntityList<viewProductRecoverTransaction>"/>
        /// </summary>
        /// <param name="manager">a PersistenceManager</param>
        /// <param name="logger">a LoggingService</param>
        /// <param name="query">an RdbQuery representing the current query</param>
        /// <param name="strategy">The query strategy for query (by default, remote only)</param>
        /// <param name="loggingLevel">The logging level (by default, ADO logging is disabled)</param>
        /// <returns>an <see cref="EntityList<viewProductRecoverTransaction>"/></returns>
        public EntityList<viewProductRecoverTransaction> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var resultsList = new EntityList<viewProductRecoverTransaction>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultsList;
            }
            else
            {
                try
                {
                    // Runs the caller's query as given, with no clauses added here. On failure the
                    // exception is logged and an empty list is returned.
                    resultsList = PmUtilities.GetEntities<viewProductRecoverTransaction>(manager, query, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }

                return resultsList;
            }
        }

        /// <summary>
        /// See: http://www.ideablade.com/forum/forum_posts.asp?TID=5486&PN=1
        /// Transforms a PagedQuery into an EntityList
        /// </summary>
        /// <param name="manager">a PersistenceManager</param>
        /// <param name="logger">a LoggingService</param>
        /// <param name="query">a PagedQuery</param>
        /// <param name="strategy">The query strategy for query (by default, remote only)</param>
        /// <param name="loggingLevel">The logging level (by default, ADO logging is disabled)</param>
        /// <returns>An <see cref="EntityList<"/> built from the results of the paged query</returns>
        public EntityList<viewProductRecoverTransaction> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var resultsList = new EntityList<viewProductRecoverTransaction>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultsList;
            }
            else
            {
                try
                {
                    // On failure the exception is logged and the list returned stays empty.
                    resultsList = PmUtilities.GetPages<viewProductRecoverTransaction>(manager, query, strategy, int.MaxValue);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }

                return resultsList;
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
