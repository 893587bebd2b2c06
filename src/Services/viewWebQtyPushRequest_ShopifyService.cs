using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;
using EntityServices.Interfaces;
using EntityServices.DTO;
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Utilities;
using RT2_5.Models.Interfaces;
using RT2_5.Models;

namespace EntityServices.Services
{
    /// <summary>
    /// Service class providing methods to query and retrieve <see cref="viewWebQtyPushRequest_Shopify"/> objects from the database.
    /// </summary>
    /// <remarks>
    /// This service encapsulates logic for fetching individual items, filtering by multiple search criteria,
    /// and translating RDB results into <see cref="EntityList{viewWebQtyPushRequest_Shopify}"/> instances.
    /// </remarks>
    public class viewWebQtyPushRequest_ShopifyService : IPersistenceService<viewWebQtyPushRequest_Shopify>
    {
        /// <summary>
        /// Disposes of any unmanaged resources or related resources held by this instance.
        /// </summary>
        /// <remarks>
        /// This service holds no resources, so nothing is released.
        /// </remarks>
        public void Dispose()
        { }

        /// <summary>
        /// Retrieves a single <see cref="viewWebQtyPushRequest_Shopify"/> by its unique ID, using the provided query strategy.
        /// </summary>
        /// <param name="Id">The unique identifier of the viewWebQtyPushRequest_Shopify.</param>
        /// <param name="manager">The PersistenceManager used to execute the query.</param>
        /// <param name="strategy">The QueryStrategy to load the entity.</param>
        /// <returns>The viewWebQtyPushRequest_Shopify entity if found; otherwise, null.</returns>
        public viewWebQtyPushRequest_Shopify GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {

            // A disconnected manager gives null, the same result as an id that does not exist, so
            // callers cannot tell the two apart. The state is only logged.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                try
                {
                    RdbQuery query = new RdbQuery(typeof(viewWebQtyPushRequest_Shopify));
                    query.AddClause(viewWebQtyPushRequest_ShopifyDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewWebQtyPushRequest_Shopify>(query, strategy);
                }
                catch (Exception ex)
                {
                    // Any query failure is logged and falls through to the null return instead of
                    // propagating to the caller.
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }


        /// <summary>
        /// Searches for <see cref="viewWebQtyPushRequest_Shopify"/> entities based on the specified criteria.
        /// </summary>
        /// <param name="manager">The PersistenceManager used to execute the query.</param>
        /// <param name="searchParams">The search criteria; only a WebQtyPushRequestSearchDTO is used.</param>
        /// <returns>The matching viewWebQtyPushRequest_Shopify entities, or an empty list.</returns>
        public EntityList<viewWebQtyPushRequest_Shopify> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWebQtyPushRequest_Shopify> entities = new EntityList<viewWebQtyPushRequest_Shopify>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // A null or differently typed searchParams fails this test, so the method returns
                // an empty list and logs nothing.
                if (searchParams is WebQtyPushRequestSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewWebQtyPushRequest_Shopify));
                        WebQtyPushRequestSearchDTO search = searchParams as WebQtyPushRequestSearchDTO;

                        // Every filter is optional. A value of zero or less leaves that column
                        // unfiltered. With no criteria set, the query carries no clauses and
                        // returns every row of the view.
                        if (search.CompanyCode > 0)
                        {
                            query.AddClause(viewWebQtyPushRequest_ShopifyDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, search.CompanyCode);
                        }
                        if (search.InvGroupId > 0)
                        {
                            query.AddClause(viewWebQtyPushRequest_ShopifyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, search.InvGroupId);
                        }
                        if (search.InvStoreQtyId > 0)
                        {
                            query.AddClause(viewWebQtyPushRequest_ShopifyDataRow.InvStoreQtyIdEntityColumn, EntityQueryOp.EQ, search.InvStoreQtyId);
                        }
                        if (search.ProductId > 0)
                        {
                            query.AddClause(viewWebQtyPushRequest_ShopifyDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, search.ProductId);
                        }
                        // Null leaves the processed state unfiltered. An explicit false still
                        // filters, so it returns only rows not yet processed.
                        if (search.IsProcessed != null)
                        {
                            query.AddClause(viewWebQtyPushRequest_ShopifyDataRow.IsProcessedEntityColumn, EntityQueryOp.EQ, search.IsProcessed);
                        }
                        return PmUtilities.GetEntities<viewWebQtyPushRequest_Shopify>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // On failure the empty list created at the top is returned, so an error
                        // looks the same as a search with no matches.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }

        /// <summary>
        /// Converts RDB query results into an EntityList of viewWebQtyPushRequest_Shopify objects.
        /// </summary>
        /// <param name="manager">The PersistenceManager to use for hydrating related entities.</param>
        /// <param name="logger">Logging service for exceptions.</param>
        /// <param name="query">The RDB query to execute.</param>
        /// <param name="strategy">Optional query strategy controlling loaded and related entities.</param>
        /// <returns>List of hydrated viewWebQtyPushRequest_Shopify entities.</returns>
        public EntityList<viewWebQtyPushRequest_Shopify> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWebQtyPushRequest_Shopify> entities = new EntityList<viewWebQtyPushRequest_Shopify>();
            try
            {
                // A failing query is logged and yields an empty list, never an exception.
                return entities = PmUtilities.GetEntities<viewWebQtyPushRequest_Shopify>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }

        /// <summary>
        /// Retrieves a list of viewWebQtyPushRequest_Shopify entities by a list of unique IDs.
        /// </summary>
        /// <param name="manager">The PersistenceManager used to execute the query.</param>
        /// <param name="idList">List of IDs to filter viewWebQtyPushRequest_Shopify entities.</param>
        /// <param name="logger">Logging service for exceptions.</param>
        /// <param name="strategy">Optional query strategy for loading viewWebQtyPushRequest_Shopify entities.</param>
        /// <param name="loggingLevel">The logging level for the operation.</param>
        /// <returns>List of matching viewWebQtyPushRequest_Shopify entities.</returns>
        public EntityList<viewWebQtyPushRequest_Shopify> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWebQtyPushRequest_Shopify> entityList = new EntityList<viewWebQtyPushRequest_Shopify>();
            try
            {
                // Ids are fetched at most 100 per query, each chunk with its own In clause. With
                // 250 ids, the loop sends two chunks of 100 and the final call sends 50. With
                // exactly 100 ids, the loop is skipped and one query goes out.
                int chunkSize = 100;
                idList = idList.ToList();
                while (idList.Count > chunkSize)
                {
                    List<long> chunkIdList = idList.Take(chunkSize).ToList();
                    // This removes the taken ids from the copy; the list passed in is left
                    // unchanged.
                    idList.RemoveRange(0, chunkSize);
                    entityList.AddRange(GetByIdList_retrieve(manager, chunkIdList, logger, strategy, loggingLevel));
                }
                // The remaining ids always get one more query. The remainder is empty only when
                // the list was empty from the start.
                entityList.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                // A null idList throws at the Count check and is logged here, so the result is an
                // empty list.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entityList;
        }

        /// <summary>
        /// Queries one chunk of ids. A failure is logged and gives an empty list for that chunk
        /// only. GetByIdList therefore can return a partial result without raising.
        /// </summary>
        private EntityList<viewWebQtyPushRequest_Shopify> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWebQtyPushRequest_Shopify> entityList = new EntityList<viewWebQtyPushRequest_Shopify>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewWebQtyPushRequest_Shopify));
                query.AddClause(viewWebQtyPushRequest_ShopifyDataRow.IdEntityColumn, EntityQueryOp.In, idList);
                entityList = PmUtilities.GetEntities<viewWebQtyPushRequest_Shopify>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entityList;
        }

        /// <summary>
        /// Converts RDB query results into a paged EntityList of viewWebQtyPushRequest_Shopify entities.
        /// </summary>
        /// <param name="manager">The PersistenceManager to use for hydrating entities.</param>
        /// <param name="logger">Logging service for exceptions.</param>
        /// <param name="query">The paged RDB query to execute.</param>
        /// <param name="strategy">Optional query strategy controlling loaded and related entities.</param>
        /// <returns>Paged list of viewWebQtyPushRequest_Shopify entities.</returns>
        public EntityList<viewWebQtyPushRequest_Shopify> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWebQtyPushRequest_Shopify> entities = new EntityList<viewWebQtyPushRequest_Shopify>();
            try
            {
                // A paging failure is logged and an empty list is returned in place of the pages.
                return entities = PmUtilities.GetPages<viewWebQtyPushRequest_Shopify>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }
    }
}
