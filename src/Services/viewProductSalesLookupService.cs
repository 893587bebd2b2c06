using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    /// <summary>
    /// A service class for the <see cref="viewProductSalesLookup"/> entity.
    /// </summary>
    public class viewProductSalesLookupService : IPersistenceService<viewProductSalesLookup>, IDisposable
    {
        /// <summary>
        /// Fetches a specified <see cref="viewProductSalesLookup"/> corresponding to the ID in question.
        /// </summary>
        /// <param name="manager">A PersistenceManager</param>
        /// <param name="Id">The ID of the viewProductSalesLookup</param>
        /// <param name="strategy">The query strategy for query (by default, local only)</param>
        /// <param name="loggingLevel">The logging level (by default, ADO logging is disabled)</param>
        /// <returns>The <see cref="viewProductSalesLookup"/></returns>
        public viewProductSalesLookup GetById(PersistenceManager manager,
                                       long Id,
                                       ILoggingService logger,
                                       QueryStrategy strategy,
                                       string loggingLevel)
        {
            viewProductSalesLookup retVal;

            // retVal ends up null when the connection check fails and when the query throws, so
            // callers must handle a null result.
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
                    // GetEntity hands back a viewProductSalesLookup.
                    var query = new RdbQuery(typeof(viewProductSalesLookup));
                    query.AddClause(viewProductSalesLookupDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    retVal = (viewProductSalesLookup)manager.GetEntity(query, strategy);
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
        /// Gets the viewProductSalesLookup entities by id list.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="idList">The "id list".</param>
        /// <param name="logger">The logger.</param>
        /// <param name="strategy">The strategy.</param>
        /// <param name="exCoreInfo">The ex core info.</param>
        /// <returns>EntityList&lt;viewProductSalesLookup&gt;.</returns>
        public EntityList<viewProductSalesLookup> GetByIdList(PersistenceManager manager,
                                                               List<long> idList,
                                                               ILoggingService logger,
                                                               QueryStrategy strategy,
                                                               ExCoreInfo exCoreInfo)
        {
            // Ids are fetched in batches of at most staggerCount, so each In clause stays bounded.
            // The caller's idList is left unchanged.
            var retVal = new EntityList<viewProductSalesLookup>();
            try
            {
                // For example, 650 ids give two loop batches of 300, then the call after the loop
                // fetches the remaining 50. Exactly 300 ids skip the loop and go out in one call.
                var staggerCount = 300;
                idList = idList.ToList();
                while (idList.Count > staggerCount)
                {
                    // Take copies the batch into a new list before RemoveRange drops those ids, so
                    // these two lines must stay in this order or ids would be skipped.
                    var tList = idList.Take(staggerCount).ToList();
                    idList.RemoveRange(0, staggerCount);
                    retVal.AddRange(GetByIdList_retrieve(manager, tList, logger, strategy, exCoreInfo));
                }
                // The remainder always gets a call, even when it is empty.
                retVal.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // A null idList throws at the Count check and lands here. Batches already added
                // before a failure stay in the returned list.
                logger.LogException(ex, exCoreInfo, false);
            }
            return retVal;
        }

        /// <summary>
        /// Runs one In query for a single batch. A failing batch is logged and contributes an empty
        /// list, so the other batches' results are kept.
        /// </summary>
        private EntityList<viewProductSalesLookup> GetByIdList_retrieve(PersistenceManager manager,
                                                               List<long> idList,
                                                               ILoggingService logger,
                                                               QueryStrategy strategy,
                                                               ExCoreInfo exCoreInfo)
        {
            var retVal = new EntityList<viewProductSalesLookup>();
            try
            {
                var query = new RdbQuery(typeof(viewProductSalesLookup));
                query.AddClause(viewProductSalesLookupDataRow.IdEntityColumn, EntityQueryOp.In, idList);
                retVal = PmUtilities.GetEntities<viewProductSalesLookup>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }
            return retVal;
        }


        /// <summary>
        /// Fetches the <see cref="EntityList<viewProductSalesLookup>"/> using search parameters.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="searchParams">The search params.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="strategy">The strategy.</param>
        /// <param name="loggingLevel">The logging level.</param>
        /// <returns>The <see cref="EntityList<viewProductSalesLookup>"/> matching the search criteria</returns>
        public EntityList<viewProductSalesLookup> SearchBy(PersistenceManager manager,
                                                                 IDataTransmissionObject searchParams,
                                                                 ILoggingService logger,
                                                                 QueryStrategy strategy,
                                                                 string loggingLevel)
        {
            var resultsList = new EntityList<viewProductSalesLookup>();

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
                    if (searchParams is viewProductSalesLookupSearchDTO)
                    {
                        try
                        {
                            var query = new RdbQuery(typeof(viewProductSalesLookup));
                            var vSearch = (searchParams as viewProductSalesLookupSearchDTO);
                            if (vSearch.ProductId > 0)
                            {
                                query.AddClause(viewProductSalesLookupDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, vSearch.ProductId);
                            }

                            resultsList = PmUtilities.GetEntities<viewProductSalesLookup>(manager, query, strategy);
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
        /// Transform the current query into an <see cref="EntityList<viewProductSalesLookup>"/>
        /// </summary>
        /// <param name="manager">a PersistenceManager</param>
        /// <param name="logger">a LoggingService</param>
        /// <param name="query">an RdbQuery representing the current query</param>
        /// <param name="strategy">The query strategy for query (by default, remote only)</param>
        /// <param name="loggingLevel">The logging level (by default, ADO logging is disabled)</param>
        /// <returns>an <see cref="EntityList<viewProductSalesLookup>"/></returns>
        public EntityList<viewProductSalesLookup> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var resultsList = new EntityList<viewProductSalesLookup>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultsList;
            }
            else
            {
                try
                {
                    // Runs the caller's query as given. On failure the exception is logged and an
                    // empty list is returned.
                    resultsList = PmUtilities.GetEntities<viewProductSalesLookup>(manager, query, strategy);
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
        public EntityList<viewProductSalesLookup> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var resultsList = new EntityList<viewProductSalesLookup>();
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
                    resultsList = PmUtilities.GetPages<viewProductSalesLookup>(manager, query, strategy, int.MaxValue);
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
