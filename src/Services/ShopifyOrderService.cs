/*
 * Reads ShopifyOrder entities through a caller-supplied PersistenceManager in four ways: by a
 * single key, by a list of keys, by an optional location filter, or from a query the caller
 * builds, with or without paging. Every public method catches exceptions, passes them to the given
 * ILoggingService tagged with the method name, and then returns null or an empty EntityList
 * instead of rethrowing, so a caller sees a failed read the same way as an empty result.
 * GetByIdList cuts long key lists into batches and hands each batch to GetByIdList_retrieve, which
 * runs one In query per batch. Nothing is kept between calls, because the manager, logger and
 * query strategy arrive with every call.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Dispose is empty because the class holds no fields or resources, and the manager passed into
    /// each call stays with the caller.
    /// </summary>
    public class ShopifyOrderService : IPersistenceService<ShopifyOrder>, IDisposable
    {
        public EntityList<ShopifyOrder> GetByCompanyCode(PersistenceManager manager, Int64 companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // When the manager is disconnected nothing is logged here and control falls
                // through to the empty list at the end, whereas GetById logs an info message in
                // that case.
                if (manager.IsConnected)
                {
                    return manager.GetEntities<ShopifyOrder>(strategy);
                }
            }
            catch(Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "GetByCompanyCode");
            }
            return new EntityList<ShopifyOrder>();
        }
        public ShopifyOrder GetById(PersistenceManager manager, Int64 Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                RdbQuery query = new RdbQuery(typeof(ShopifyOrder));
                // Filters on the RTPKId column, the same key column that GetByIdList_retrieve uses
                // for its In clause.
                query.AddClause(ShopifyOrderDataRow.RTPKIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<ShopifyOrder>(query, strategy);
            }
            catch(Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "GetById");
                return null;
            }
        }
        public EntityList<ShopifyOrder> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<ShopifyOrder> retOrders = new EntityList<ShopifyOrder>();
            try
            {
                // This is the largest number of keys in one In clause. A list of 200 keys runs as
                // 80, 80 and then 40 in the final call, and a list of exactly 80 skips the loop
                // and runs as a single batch.
                int takeAmount = 80;
                // Copies the list so the RemoveRange calls below shrink the copy and not the
                // caller's list. A null list throws here, is logged, and gives an empty result.
                idList = idList.ToList();
                while (idList.Count > takeAmount)
                {
                    List<long> tmpIdList = idList.Take(takeAmount).ToList();
                    // Removes the keys just taken so the loop condition sees only the remainder.
                    // The loop ends with between 1 and 80 keys left, or none if the input was
                    // empty.
                    idList.RemoveRange(0, takeAmount);
                    // A batch that fails is logged inside GetByIdList_retrieve and adds nothing,
                    // so the later batches still run and the combined result can be partial.
                    retOrders.AddRange(GetByIdList_retrieve(manager, tmpIdList, logger, strategy, exCoreInfo));
                }
                // Always runs, even when no keys are left, so the remaining keys go through one
                // last In query.
                retOrders.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch(Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "GetByIdList");
            }
            return retOrders;
        }
        /// <summary>
        /// Runs one In query over the keys it is given, through PmUtilities. On failure it logs and
        /// returns an empty list rather than throwing.
        /// </summary>
        private EntityList<ShopifyOrder> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<ShopifyOrder> retOrders = new EntityList<ShopifyOrder>();
            RdbQuery query;
            try
            {
                query = new RdbQuery(typeof(ShopifyOrder));
                query.AddClause(ShopifyOrderDataRow.RTPKIdEntityColumn, EntityQueryOp.In, idList);
                return PmUtilities.GetEntities<ShopifyOrder>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "GetByIdList_retrieve");
            }
            return retOrders;
        }
        public EntityList<ShopifyOrder> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ShopifyOrder> retOrders = new EntityList<ShopifyOrder>();
            // Checks manager.IsConnected directly rather than going through
            // PmUtilities.IsConnected as GetById does.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retOrders;
            }
            
            try
            {
                // A search object of any other type, or null, skips the query, and the method
                // returns the empty list.
                if (searchParams is ShopifyOrderSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(ShopifyOrder));
                        ShopifyOrderSearchDTO castSearchParams = searchParams as ShopifyOrderSearchDTO;
                        // A null, empty or whitespace LocationId adds no clause, so the query then
                        // runs with no filter at all.
                        if (!string.IsNullOrWhiteSpace(castSearchParams.LocationId)) { query.AddClause(ShopifyOrderDataRow.ShopifyLocationIdEntityColumn, EntityQueryOp.EQ, castSearchParams.LocationId); }
                            return PmUtilities.GetEntities<ShopifyOrder>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Errors from building or running the query are caught here, so the outer
                        // catch only sees failures in the type check around it.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "SearchBy");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "SearchBy");
            }
            return retOrders;
        }
        /// <summary>
        /// Runs the caller's query without adding clauses. Unlike the SMS services, there is no
        /// connection check first, so a disconnected manager goes straight to PmUtilities.
        /// </summary>
        public EntityList<ShopifyOrder> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ShopifyOrder> retOrders = new EntityList<ShopifyOrder>();
            try
            {
                return PmUtilities.GetEntities<ShopifyOrder>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "ToEntityList");
            }
            return retOrders;
        }
        /// <summary>
        /// Works like ToEntityList but fetches through PmUtilities.GetPages, using whatever paging
        /// the PagedRdbQuery carries.
        /// </summary>
        public EntityList<ShopifyOrder> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ShopifyOrder> retOrders = new EntityList<ShopifyOrder>();
            try
            {
                return PmUtilities.GetPages<ShopifyOrder>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, string.Empty, string.Empty, string.Empty, string.Empty, "ToEntityListPaged");
            }
            return retOrders;
        }
        public void Dispose()
        {
        }
    }
}
