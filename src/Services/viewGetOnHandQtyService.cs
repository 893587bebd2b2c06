/*
 * Reads viewGetOnHandQty rows through an IdeaBlade PersistenceManager, by id, by lists of product
 * and inventory-group ids, by a search DTO, or by a query the caller builds. GetById, SearchBy and
 * both ToEntityList methods first test the connection with PmUtilities.IsConnected and give null
 * or an empty list when it fails. Long id lists are cut into fixed-size chunks, each run as one In
 * query, and the rows of all chunks are appended into one EntityList. Every method except
 * GetByProductIdsListInvGroupId logs exceptions instead of throwing, so a failure yields a partial
 * or empty result. The class has no fields, so its methods need no call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
namespace EntityServices.Services
{
    public class viewGetOnHandQtyService : IPersistenceService<viewGetOnHandQty>
    {
        /// <summary>
        /// The service holds no state, so Dispose has nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the single row whose Id matches, or null when the manager is not connected or
        /// the query throws; the exception is logged with empty context strings at the given
        /// logging level.
        /// </summary>
        public viewGetOnHandQty GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(viewGetOnHandQty));
                query.AddClause(viewGetOnHandQtyDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewGetOnHandQty>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Ids are sent in batches of 200. For example, 450 ids give batches of 200, 200 and 50.
        /// The caller's list is left unchanged.
        /// </summary>
        public EntityList<viewGetOnHandQty> GetByProductIdList(PersistenceManager manager, List<long> ids, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var entityList = new EntityList<viewGetOnHandQty>();
            try
            {
                const int pagingLimit = 200; // limit to prevent "too many arguments" error
                // Copies the list, since the RemoveRange calls below would otherwise strip ids out
                // of the caller's list.
                ids = ids.ToList();

                // The test is strictly greater, so a list of exactly 200 skips the loop and is
                // sent whole by the final call.
                while (ids.Count > pagingLimit)
                {
                    // Each chunk is the first 200 ids still left; removing them moves the next 200
                    // to the front for the following pass.
                    List<long> remainingIdList = ids.Take(pagingLimit).ToList();
                    ids.RemoveRange(0, pagingLimit);

                    entityList.AddRange(GetByProductIdList_retrieve(manager, remainingIdList, logger, strategy, exCoreInfo));
                }


                // Sends the ids left after the loop, never more than 200, in one last query.
                entityList.AddRange(GetByProductIdList_retrieve(manager, ids, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // An exception here, such as a null ids list failing at ToList, is logged with the
                // caller's ExCoreInfo and the rows already gathered are still returned.
                logger.LogException(ex, exCoreInfo, false);
            }

            return entityList;
        }

        /// <summary>
        /// Runs one query with ProductId In the given chunk; its own catch means a failing chunk
        /// adds no rows while the remaining chunks are still queried.
        /// </summary>
        private EntityList<viewGetOnHandQty> GetByProductIdList_retrieve(PersistenceManager manager, List<long> ids, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var entityList = new EntityList<viewGetOnHandQty>();
            try
            {
                var query = new RdbQuery(typeof(viewGetOnHandQty));
                query.AddClause(viewGetOnHandQtyDataRow.ProductIdEntityColumn, EntityQueryOp.In, ids);

                entityList = PmUtilities.GetEntities<viewGetOnHandQty>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return entityList;
        }

        /// <summary>
        /// Each product chunk of up to 40 ids is paired with every chunk of up to 10 group ids, so
        /// one query carries at most 50 In values. Example: 85 product ids and 25 group ids give
        /// product chunks 40, 40, 5 and group chunks 10, 10, 5, so 3 × 3 = 9 queries whose rows are
        /// concatenated.
        /// </summary>
        public EntityList<viewGetOnHandQty> GetByProductIdListInvGroupIdList(PersistenceManager manager, List<long> productIds, List<long> invGroupIds, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewGetOnHandQty>();
            try
            {
                const int pagingLimit = 40; // limit to prevent "too many arguments" error

                // Copied so the caller's productIds survive the RemoveRange calls.
                productIds = productIds.ToList();
                while (productIds.Count > pagingLimit)
                {
                    List<long> remainingProductIdList = productIds.Take(pagingLimit).ToList();
                    productIds.RemoveRange(0, pagingLimit);

                    // The full invGroupIds list is passed on each pass; the split method copies it
                    // before taking chunks from it.
                    entityList.AddRange(GetByProductIdListInvGroupIdList_invGroupSplit(manager, remainingProductIdList, invGroupIds, logger, strategy, loggingLevel));
                }


                entityList.AddRange(GetByProductIdListInvGroupIdList_invGroupSplit(manager, productIds, invGroupIds, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }



            return entityList;
        }

        private EntityList<viewGetOnHandQty> GetByProductIdListInvGroupIdList_invGroupSplit(PersistenceManager manager, List<long> productIds, List<long> invGroupIds, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewGetOnHandQty>();
            try
            {
                // This copy lets every product chunk see all the group ids; without it the first
                // product chunk would strip all but the last 10 or fewer group ids from the
                // caller's list, and later product chunks would query only those.
                invGroupIds = invGroupIds.ToList();
                const int pagingLimit = 10; // limit to prevent "too many arguments" error

                while (invGroupIds.Count > pagingLimit)
                {
                    // remainingProductIdList holds a chunk of group ids here, not product ids.
                    List<long> remainingProductIdList = invGroupIds.Take(pagingLimit).ToList();
                    invGroupIds.RemoveRange(0, pagingLimit);

                    entityList.AddRange(GetByProductIdListInvGroupIdList_retrieve(manager, productIds, remainingProductIdList, logger, strategy, loggingLevel));
                }


                entityList.AddRange(GetByProductIdListInvGroupIdList_retrieve(manager, productIds, invGroupIds, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }


        /// <summary>
        /// Adds a ProductId In clause and an InvGroupId In clause to one query; an exception is
        /// logged and leaves this chunk pair with an empty list.
        /// </summary>
        private EntityList<viewGetOnHandQty> GetByProductIdListInvGroupIdList_retrieve(PersistenceManager manager, List<long> productIds, List<long> invGroupIds, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewGetOnHandQty>();
            try
            {
                var query = new RdbQuery(typeof(viewGetOnHandQty));
                query.AddClause(viewGetOnHandQtyDataRow.ProductIdEntityColumn, EntityQueryOp.In, productIds);
                query.AddClause(viewGetOnHandQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.In, invGroupIds);

                entityList = PmUtilities.GetEntities<viewGetOnHandQty>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Flexible search method that applies filters based on non-zero values in the DTO
        /// </summary>
        public EntityList<viewGetOnHandQty> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Starts empty so every early exit returns an empty list rather than null.
            var entityList = new EntityList<viewGetOnHandQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // A DTO of any other type, or a null searchParams, fails this pattern and falls
                // through to the empty list.
                if (searchParams is viewGetOnHandQtySearchDTO filter)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewGetOnHandQty));

                        // Zero or negative values add no clause; for example ProductId 7 with
                        // InvGroupId 0 filters on ProductId = 7 only, and both zero leave the
                        // query without clauses.
                        if (filter.ProductId > 0)
                        {
                            query.AddClause(viewGetOnHandQtyDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, filter.ProductId);
                        }

                        if (filter.InvGroupId > 0)
                        {
                            query.AddClause(viewGetOnHandQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, filter.InvGroupId);
                        }

                        return PmUtilities.GetEntities<viewGetOnHandQty>(manager, query, strategy, 1);


                    }
                    catch (Exception ex)
                    {
                        // A query failure is logged here and the method returns the empty list
                        // below.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Returns an EntityList of viewGetOnHandQty filtered by provided query
        /// </summary>
        public EntityList<viewGetOnHandQty> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Runs the caller's query unchanged; the empty list is returned when not connected or
            // when the query throws.
            var entityList = new EntityList<viewGetOnHandQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                entityList = PmUtilities.GetEntities<viewGetOnHandQty>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        public EntityList<viewGetOnHandQty> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<viewGetOnHandQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // Unlike ToEntityList, this goes through PmUtilities.GetPages with int.MaxValue as
                // the last argument.
                entityList = PmUtilities.GetPages<viewGetOnHandQty>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Retrieves a list of viewGetOnHandQty by productIds and invGroupId
        /// </summary>
        public EntityList<viewGetOnHandQty> GetByProductIdsListInvGroupId(PersistenceManager manager, List<long> productIds, long invGroupId, QueryStrategy strategy)
        {
            // Unlike the other methods there is no logger and no try block, so query errors reach
            // the caller. A disconnected manager gets one Connect attempt; a null manager skips it
            // and is passed on as null to GetEntities.
            if (manager?.IsConnected != true)
            {
                manager?.Connect();
            }

            RdbQuery query = new RdbQuery(typeof(viewGetOnHandQty));
            // All productIds go into one In clause with no chunking.
            query.AddClause(viewGetOnHandQtyDataRow.ProductIdEntityColumn, EntityQueryOp.In, productIds);
            query.AddClause(viewGetOnHandQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);

            var entityList = PmUtilities.GetEntities<viewGetOnHandQty>(manager, query, strategy, 1);
            return entityList;
        }
    }
}
