/*
 * Reads viewInvStoreQty rows through an IdeaBlade PersistenceManager by building RdbQuery filters
 * on company code, id, product id lists, extended SKU lists, inventory group or a search DTO, then
 * running them through PmUtilities or the manager. Most public methods first check the connection
 * with PmUtilities.IsConnected and log and return an empty result when it fails. The list lookups
 * split their input into fixed-size chunks, run one IN query per chunk through a private _retrieve
 * helper, and join the results with AddRange. Exceptions are logged and turned into an empty list
 * or null, so a caller cannot tell a failure from a search with no matches. The class keeps no
 * fields, so no state is shared between calls.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Interfaces;
using EntityServices.DTO;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    /// <summary>
    /// Stateless query service for the viewInvStoreQty entity; the manager, logger, query strategy
    /// and logging level are passed into every call.
    /// </summary>
    public class ViewInvStoreQtyService : IPersistenceService<viewInvStoreQty>, IDisposable
    {
        /// <summary>
        /// Empty because the class holds no fields or resources, so wrapping it in a using block
        /// releases nothing.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns every row whose CompanyCode equals the given value, or an empty list when the
        /// manager is not connected or the query throws.
        /// </summary>
        public EntityList<viewInvStoreQty> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A failed check short-circuits before any query is built, so the caller gets an empty
            // list and not an exception.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewInvStoreQty>();
            }
            try
            {
                // If the manager reports not connected here even after the helper check, control
                // skips the query and reaches the empty list at the end.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(viewInvStoreQty));
                    query.AddClause(viewInvStoreQtyDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    var results = PmUtilities.GetEntities<viewInvStoreQty>(manager, query, strategy);
                    return results;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so control continues to the empty-list
                // return below.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return new EntityList<viewInvStoreQty>();
        }


        /// <summary>
        /// Builds one query from a ViewInvStoreQtySearchDTO; the company code clause is always
        /// added, and each other field adds a clause only when it carries a value. Any other
        /// IDataTransmissionObject type yields an empty list without querying.
        /// </summary>
        public EntityList<viewInvStoreQty> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<viewInvStoreQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // A null searchParams or a different DTO type fails this test and falls through to
                // the empty list.
                if (searchParams is ViewInvStoreQtySearchDTO)
                {
                    try
                    {
                        ViewInvStoreQtySearchDTO dto = searchParams as ViewInvStoreQtySearchDTO;
                        var query = new RdbQuery(typeof(viewInvStoreQty));
                        query.AddClause(viewInvStoreQtyDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);

                        // A ProductId of zero or below is treated as no product filter; for
                        // example, 0 adds no clause, while 42 adds ProductId = 42.
                        if (dto.ProductId > 0)
                        {
                            query.AddClause(viewInvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, dto.ProductId);
                        }
                        // A null, empty or whitespace-only Sku adds no clause, so blank input does
                        // not match only blank SKUs.
                        if (!String.IsNullOrWhiteSpace(dto.Sku))
                        {
                            query.AddClause(viewInvStoreQtyDataRow.SkuEntityColumn, EntityQueryOp.EQ, dto.Sku);
                        }
                        // Both null and an empty InvGroupIds list mean no group filter; a list
                        // such as {3, 7} becomes one IN clause.
                        if (dto.InvGroupIds != null && dto.InvGroupIds.Count > 0)
                        {
                            query.AddClause(viewInvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.In, dto.InvGroupIds);
                        }
                        // Each Allow flag is nullable: null leaves the column unfiltered, and true
                        // or false filters for that exact value. The same rule holds for the five
                        // checks that follow.
                        if (dto.AllowOnTransfer.HasValue)
                        {
                            query.AddClause(viewInvStoreQtyDataRow.AllowOnTransferEntityColumn, EntityQueryOp.EQ, dto.AllowOnTransfer);
                        }
                        if (dto.AllowOnNormPo.HasValue)
                        {
                            query.AddClause(viewInvStoreQtyDataRow.AllowOnNormPoEntityColumn, EntityQueryOp.EQ, dto.AllowOnNormPo);
                        }
                        if (dto.AllowOnSales.HasValue)
                        {
                            query.AddClause(viewInvStoreQtyDataRow.AllowOnSalesEntityColumn, EntityQueryOp.EQ, dto.AllowOnSales);
                        }
                        if (dto.AllowOnSalesOrder.HasValue)
                        {
                            query.AddClause(viewInvStoreQtyDataRow.AllowOnSalesOrderEntityColumn, EntityQueryOp.EQ, dto.AllowOnSalesOrder);
                        }
                        if (dto.AllowOnSalesPo.HasValue)
                        {
                            query.AddClause(viewInvStoreQtyDataRow.AllowOnSalesPoEntityColumn, EntityQueryOp.EQ, dto.AllowOnSalesPo);
                        }
                        if (dto.AllowOnServiceOrder.HasValue)
                        {
                            query.AddClause(viewInvStoreQtyDataRow.AllowOnServiceOrderEntityColumn, EntityQueryOp.EQ, dto.AllowOnServiceOrder);
                        }
                        // Only an explicit true adds FillToMinQty > 0; null and false both leave
                        // the column unfiltered.
                        if (dto.OnlyPositiveFillToMinQty == true)
                        {
                            query.AddClause(viewInvStoreQtyDataRow.FillToMinQtyEntityColumn, EntityQueryOp.GT, 0);
                        }
                        // Same rule as above, applied to FillToMaxQty.
                        if (dto.OnlyPositiveFillToMaxQty == true)
                        {
                            query.AddClause(viewInvStoreQtyDataRow.FillToMaxQtyEntityColumn, EntityQueryOp.GT, 0);
                        }
                        return PmUtilities.GetEntities<viewInvStoreQty>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Errors while building or running the query are logged here, and the
                        // method then returns the empty list made at the start.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown outside the inner try and also ends in the empty list.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entities;
        }


        /// <summary>
        /// Runs a query the caller has already built, adding only the connection check and
        /// exception logging around PmUtilities.GetEntities.
        /// </summary>
        public EntityList<viewInvStoreQty> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewInvStoreQty> entities = new EntityList<viewInvStoreQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                return PmUtilities.GetEntities<viewInvStoreQty>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entities;
        }


        /// <summary>
        /// Looks up rows whose SkuExtended is in the list and whose InvGroupId matches, 20 SKUs per
        /// query. Unlike the other list lookups, neither this method nor its helper checks the
        /// connection first.
        /// </summary>
        public EntityList<viewInvStoreQty> GetBySkuExtendedList(PersistenceManager manager, List<string> skuExtendedList, long invGroupId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<viewInvStoreQty>();
            try
            {
                int chunkSize = 20;
                // ToList makes a private copy, so the RemoveRange calls below shrink the copy and
                // not the caller's list.
                skuExtendedList = skuExtendedList.ToList();
                // For example, 45 SKUs give chunks of 20 and 20 in the loop, leaving 5 for the
                // final call, so three queries run. An empty list skips the loop, and the final
                // call still runs with it.
                while (skuExtendedList.Count > chunkSize)
                {
                    var subList = skuExtendedList.Take(chunkSize).ToList();
                    skuExtendedList.RemoveRange(0, chunkSize);
                    entities.AddRange(GetBySkuExtendedList_retrieve(manager, subList, invGroupId, logger, strategy, loggingLevel));
                }
                entities.AddRange(GetBySkuExtendedList_retrieve(manager, skuExtendedList, invGroupId, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                // A null list makes ToList throw, which lands here. If a chunk throws after
                // earlier chunks have loaded, those earlier rows stay in entities and are
                // returned.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entities;
        }
        /// <summary>
        /// Runs one query for a single chunk. A failure is logged and gives an empty list, so that
        /// chunk adds nothing to the caller's result.
        /// </summary>
        private EntityList<viewInvStoreQty> GetBySkuExtendedList_retrieve(PersistenceManager manager, List<string> skuExtendedList, long invGroupId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<viewInvStoreQty>();
            try
            {
                var query = new RdbQuery(typeof(viewInvStoreQty));
                query.AddClause(viewInvStoreQtyDataRow.SkuExtendedEntityColumn, EntityQueryOp.In, skuExtendedList);
                query.AddClause(viewInvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                entities = PmUtilities.GetEntities<viewInvStoreQty>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entities;
        }
        /// <summary>
        /// Fetches one row by its Id through manager.GetEntity. It returns null, not an empty list,
        /// when the manager is not connected or the query throws.
        /// </summary>
        public viewInvStoreQty GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var query = new RdbQuery(typeof(viewInvStoreQty));
                query.AddClause(viewInvStoreQtyDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                viewInvStoreQty entity = manager.GetEntity<viewInvStoreQty>(query, strategy);
                return entity;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return null;
        }

        /// <summary>
        /// Looks up rows for any of the given product ids across all inventory groups, 50 ids per
        /// query. For example, 120 ids run as chunks of 50, 50 and 20.
        /// </summary>
        public EntityList<viewInvStoreQty> GetByProductIdList(PersistenceManager manager, List<long> productIdList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<viewInvStoreQty>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                int chunkSize = 50;
                // Copies the list so that removing processed chunks leaves the caller's list
                // unchanged.
                productIdList = productIdList.ToList();
                while (productIdList.Count > chunkSize)
                {
                    var subList = productIdList.Take(chunkSize).ToList();
                    productIdList.RemoveRange(0, chunkSize);
                    entities.AddRange(GetByProductIdList_retrieve(manager, subList, logger, strategy, loggingLevel));
                }
                // Whatever remains after the loop is at most 50 ids and goes out in one last
                // query.
                entities.AddRange(GetByProductIdList_retrieve(manager, productIdList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                // A null productIdList throws in ToList and is logged here. Rows from chunks that
                // already finished are kept and returned.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entities;
        }
        /// <summary>
        /// Checks the connection again for each chunk, so a connection lost partway through causes
        /// the remaining chunks to add nothing.
        /// </summary>
        private EntityList<viewInvStoreQty> GetByProductIdList_retrieve(PersistenceManager manager, List<long> productIdList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<viewInvStoreQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                var query = new RdbQuery(typeof(viewInvStoreQty));
                query.AddClause(viewInvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.In, productIdList);
                entities = PmUtilities.GetEntities<viewInvStoreQty>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entities;
        }

        /// <summary>
        /// Overload that also limits results to one inventory group and uses 80 ids per chunk. With
        /// exactly 80 ids, the test 80 &gt; 80 is false, so the loop is skipped and one query runs.
        /// </summary>
        public EntityList<viewInvStoreQty> GetByProductIdList(PersistenceManager manager, List<long> productIdList, long invGroupId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<viewInvStoreQty>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                int chunkSize = 80;
                productIdList = productIdList.ToList();
                while (productIdList.Count > chunkSize)
                {
                    var subList = productIdList.Take(chunkSize).ToList();
                    productIdList.RemoveRange(0, chunkSize);
                    entities.AddRange(GetByProductIdList_retrieve(manager, subList, invGroupId, logger, strategy, loggingLevel));
                }
                entities.AddRange(GetByProductIdList_retrieve(manager, productIdList, invGroupId, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entities;
        }
        /// <summary>
        /// Same per-chunk query as the other overload, plus an equality clause on InvGroupId.
        /// </summary>
        private EntityList<viewInvStoreQty> GetByProductIdList_retrieve(PersistenceManager manager, List<long> productIdList, long invGroupId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<viewInvStoreQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                var query = new RdbQuery(typeof(viewInvStoreQty));
                query.AddClause(viewInvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.In, productIdList);
                query.AddClause(viewInvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                entities = PmUtilities.GetEntities<viewInvStoreQty>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entities;
        }

        /// <summary>
        /// Paged form of ToEntityList: the caller's PagedRdbQuery goes to PmUtilities.GetPages, and
        /// the method adds only the connection check and error handling.
        /// </summary>
        public EntityList<viewInvStoreQty> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewInvStoreQty> entities = new EntityList<viewInvStoreQty>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                return PmUtilities.GetPages<viewInvStoreQty>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entities;
        }

        /// <summary>
        /// Returns rows whose ProductId is in productIds and whose InvGroupId matches, 100 ids per
        /// query. Unlike the other methods, it returns null once every connection attempt has
        /// failed. It takes the concrete LoggingService instead of the interface.
        /// </summary>
        public EntityList<viewInvStoreQty> getByIdListAndInvGroupId(PersistenceManager manager, List<long> productIds, long invGroupId, LoggingService logger, QueryStrategy strategy, string loggingLevel, int retryCount = 3)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    // With the default retryCount of 3, the method calls itself with counts 2, 1
                    // and 0. The call at 0 logs and returns null, so at most four connection
                    // checks are made.
                    if (retryCount > 0)
                    {
                        logger.LogInfo("getByIdListAndInvGroupId: Persistence Manager is not connected! Retrying", loggingLevel);
                        retryCount--;
                        return getByIdListAndInvGroupId(manager, productIds, invGroupId, logger, strategy, loggingLevel, retryCount);
                    }
                    else
                    {
                        logger.LogInfo("getByIdListAndInvGroupId: No connection with the server was established", loggingLevel);
                        return null;
                    }
                }

                // If the helper check passed but this flag is false, no query runs and the method
                // returns an empty list, not null.
                if (manager.IsConnected)
                {
                    EntityList<viewInvStoreQty> entities = new EntityList<viewInvStoreQty>();
                    int chunkSize = 100;
                    // Works on a copy so the caller's productIds keep their contents after the
                    // chunks are removed.
                    var currProductIds = productIds.ToList();
                    // For example, 250 ids run as chunks of 100 and 100 in the loop, then the
                    // remaining 50 in the final call.
                    while (currProductIds.Count > chunkSize)
                    {
                        var subList = currProductIds.Take(chunkSize).ToList();
                        currProductIds.RemoveRange(0, chunkSize);
                        entities.AddRange(getByIdListAndInvGroupId_retrieve(manager, subList, invGroupId, logger, strategy, loggingLevel));
                    }
                    entities.AddRange(getByIdListAndInvGroupId_retrieve(manager, currProductIds, invGroupId, logger, strategy, loggingLevel));
                    return entities;
                }
            }
            catch (Exception ex)
            {
                // Because entities is declared inside the try block, an exception here throws away
                // any chunks already loaded, and the method returns a new empty list.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false); 
            }
            return new EntityList<viewInvStoreQty>();
        }
        /// <summary>
        /// Queries one chunk by ProductId IN the list and InvGroupId equality. A failure is logged
        /// and gives an empty list, so the caller's loop continues with the next chunk.
        /// </summary>
        private EntityList<viewInvStoreQty> getByIdListAndInvGroupId_retrieve(PersistenceManager manager, List<long> productIds, long invGroupId, LoggingService logger, QueryStrategy strategy, string loggingLevel, int retryCount = 3)
        {
            try
            {
                var query = new RdbQuery(typeof(viewInvStoreQty));
                query.AddClause(viewInvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.In, productIds);
                query.AddClause(viewInvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                EntityList<viewInvStoreQty> entities = PmUtilities.GetEntities<viewInvStoreQty>(manager, query, strategy);
                return entities;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false); 
            }
            return new EntityList<viewInvStoreQty>();
        }

    }
}
