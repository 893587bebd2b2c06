/*
 * Reads rows of the viewSimpleInvGroupQtyList view, mostly by product id lists that may be long.
 * The product-id lookups split their input into fixed-size batches and run one RdbQuery per batch
 * through PmUtilities. The rows from every batch are appended into one EntityList, so a large
 * request becomes several small In-list queries. The two-list lookup nests this splitting: product
 * ids are cut into batches of 40, and each batch is paired with inventory group ids cut into
 * batches of 10. Every step catches and logs its own exceptions, so a failed batch adds no rows
 * while the other batches still return theirs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using IdeaBlade;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Unmapped;
using IdeaBlade.Util;

namespace EntityServices.Services
{
    /// <summary>
    /// Holds no fields, so Dispose releases nothing and each call depends only on its arguments.
    /// </summary>
    public class viewSimpleInvGroupQtyListService : IPersistenceService<viewSimpleInvGroupQtyList>
    {
        public void Dispose()
        {
        }

        public EntityList<viewSimpleInvGroupQtyList> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    return manager.GetEntities<viewSimpleInvGroupQtyList>(strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, useRemoteLoggingIfAvailable: false);
            }
            return new EntityList<viewSimpleInvGroupQtyList>();
        }

        public viewSimpleInvGroupQtyList GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        public EntityList<viewSimpleInvGroupQtyList> GetByProductIdList(IdeaBlade.Persistence.PersistenceManager manager, List<long> productIds, long invGroupId, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewSimpleInvGroupQtyList> returnVal = new EntityList<viewSimpleInvGroupQtyList>();

            try
            {
                int pageSize = 100;
                // Copies the caller's list because RemoveRange below shrinks it and would
                // otherwise empty the list the caller still holds; a null list makes ToList throw,
                // which is logged and yields an empty result.
                productIds = productIds.ToList();
                // Pulls in batches of 100 from the list of product ids and loops through until the productIds list is empty
                while (productIds.Count > pageSize)
                {
                    List<long> subList = productIds.Take(pageSize).ToList();
                    productIds.RemoveRange(0, pageSize); // Remove the subList from productIds
                    returnVal.AddRange(GetByProductIdList_retrieve(manager, subList, invGroupId, logger, strategy, exCoreInfo));
                }
                // The loop leaves at most 100 ids for this last call. For 250 ids the loop sends
                // 100, then another 100, leaving 50 for here; for exactly 100 ids the loop never
                // runs and all 100 go here; an empty list still reaches this call, with an empty
                // In list.
                returnVal.AddRange(GetByProductIdList_retrieve(manager, productIds, invGroupId, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // Uses the ExCoreInfo logging overload and passes the method name, unlike the
                // string-level overloads the other methods use.
                logger.LogException(ex, exCoreInfo, false, "GetByProductIdList");
            }

            return returnVal;
        }

        /// <summary>
        /// Runs one query for a single batch: rows whose InvGroupId equals invGroupId and whose
        /// ProductId is in the batch. Its own catch makes a failing batch return an empty list
        /// instead of stopping the loop in GetByProductIdList, so the combined result can be
        /// partial.
        /// </summary>
        private EntityList<viewSimpleInvGroupQtyList> GetByProductIdList_retrieve(PersistenceManager manager, List<long> productIds, long invGroupId, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewSimpleInvGroupQtyList> returnVal = new EntityList<viewSimpleInvGroupQtyList>();

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewSimpleInvGroupQtyList));
                query.AddClause(viewSimpleInvGroupQtyListDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                query.AddClause(viewSimpleInvGroupQtyListDataRow.ProductIdEntityColumn, EntityQueryOp.In, productIds);
                returnVal = PmUtilities.GetEntities<viewSimpleInvGroupQtyList>(manager, query, strategy, retryCount: 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false, "GetByProductIdList_retrieve");
            }

            return returnVal;
        }

        public EntityList<viewSimpleInvGroupQtyList> GetByProductIdListInvGroupIdList(PersistenceManager manager, List<long> productIds, List<long> invGroupIds, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSimpleInvGroupQtyList> returnVal = new EntityList<viewSimpleInvGroupQtyList>();

            try
            {
                int pageSize = 40;
                // Copied for the same reason as in GetByProductIdList: the loop removes ids from
                // the front of this list.
                productIds = productIds.ToList();
                // Pulls in batches of 40 from the list of product ids and loops through until the productIds list is empty
                while (productIds.Count > pageSize)
                {
                    List<long> subList = productIds.Take(pageSize).ToList();
                    productIds.RemoveRange(0, pageSize); // Remove the subList from productIds
                    returnVal.AddRange(GetByProductIdListInvGroupIdList_invGroupSplit(manager, subList, invGroupIds, logger, strategy, loggingLevel));
                }
                // Each product batch of up to 40 ids goes through the inventory group split, so
                // the number of queries is the number of product batches times the number of group
                // batches. For example, 90 products and 25 groups give product batches of 40, 40
                // and 10, each split into group batches of 10, 10 and 5, which makes nine queries.
                returnVal.AddRange(GetByProductIdListInvGroupIdList_invGroupSplit(manager, productIds, invGroupIds, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return returnVal;
        }
        /// <summary>
        /// Splits the group ids into batches of 10 for one product batch, so each query carries at
        /// most 40 product ids and 10 group ids in its In lists.
        /// </summary>
        private EntityList<viewSimpleInvGroupQtyList> GetByProductIdListInvGroupIdList_invGroupSplit(PersistenceManager manager, List<long> productIds, List<long> invGroupIds, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSimpleInvGroupQtyList> returnVal = new EntityList<viewSimpleInvGroupQtyList>();

            try
            {
                // A fresh copy is needed on every call, not just once: the caller passes the same
                // invGroupIds list for each product batch, and without the copy RemoveRange would
                // leave the second and later batches with only the last remainder of groups.
                invGroupIds = new List<long>(invGroupIds);
                int pageSize = 10;
                // Pulls in batches of 10 from the list of inv group ids and loops through until the invGroup list is empty
                while (invGroupIds.Count > pageSize)
                {
                    List<long> subList = invGroupIds.Take(pageSize).ToList();
                    invGroupIds.RemoveRange(0, pageSize); // Remove the subList from invGroupIds
                    returnVal.AddRange(GetByProductIdListInvGroupIdList_retrieve(manager, productIds, subList, logger, strategy, loggingLevel));
                }
                // Handles the last 10 or fewer group ids; when there are 10 or fewer in total, the
                // loop is skipped and this is the only query.
                returnVal.AddRange(GetByProductIdListInvGroupIdList_retrieve(manager, productIds, invGroupIds, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return returnVal;

        }

        /// <summary>
        /// Runs a single query for rows whose ProductId is in productIds and whose InvGroupId is in
        /// invGroupIds; a logged exception yields an empty list, so the enclosing loops keep going.
        /// </summary>
        private EntityList<viewSimpleInvGroupQtyList> GetByProductIdListInvGroupIdList_retrieve(PersistenceManager manager, List<long> productIds, List<long> invGroupIds, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSimpleInvGroupQtyList> returnVal = new EntityList<viewSimpleInvGroupQtyList>();

            try
            {
                RdbQuery subQuery = new RdbQuery(typeof(viewSimpleInvGroupQtyList));
                subQuery.AddClause(viewSimpleInvGroupQtyListDataRow.ProductIdEntityColumn, EntityQueryOp.In, productIds);
                subQuery.AddClause(viewSimpleInvGroupQtyListDataRow.InvGroupIdEntityColumn, EntityQueryOp.In, invGroupIds);

                returnVal = PmUtilities.GetEntities<viewSimpleInvGroupQtyList>(manager, subQuery, strategy, retryCount: 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return returnVal;
        }

        public EntityList<viewSimpleInvGroupQtyList> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSimpleInvGroupQtyList> vendorEntityList = new EntityList<viewSimpleInvGroupQtyList>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return vendorEntityList;
            }

            try
            {
                // Only the type of the DTO is checked; when it matches, the view is fetched with
                // no filter clauses, and any other type gets the empty list without a log entry.
                if (searchParams is EntityServices.DTO.viewSimpleInvGroupQtyListSearchDTO)
                {
                    try
                    {
                        return manager.GetEntities<viewSimpleInvGroupQtyList>(strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, useRemoteLoggingIfAvailable: false);
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return vendorEntityList;
        }

        public EntityList<viewSimpleInvGroupQtyList> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSimpleInvGroupQtyList> returnVal = new EntityList<viewSimpleInvGroupQtyList>();

            try
            {
                // Runs a query built by the caller without a connection check; after a logged
                // exception the result is the initial empty list.
                returnVal = PmUtilities.GetEntities<viewSimpleInvGroupQtyList>(manager, query, strategy, retryCount: 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, useRemoteLoggingIfAvailable: false);
            }

            return returnVal;
        }

        public EntityList<viewSimpleInvGroupQtyList> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // A disconnected manager is logged at info level and answered with an empty list
            // before GetPages is tried.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewSimpleInvGroupQtyList>();
            }
            try
            {
                return PmUtilities.GetPages<viewSimpleInvGroupQtyList>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewSimpleInvGroupQtyList>();
        }
    }
}
