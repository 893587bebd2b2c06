/*
 * Queries the daily receiving-cost view through an IdeaBlade PersistenceManager and returns
 * EntityList results. The service holds no fields, and every call gets the manager, logger, query
 * strategy and logging level from the caller, so calls need no set order. Id-list lookups split
 * the ids into batches, and each batch builds one RdbQuery with product, inventory-group and date
 * clauses. ToDictionary runs a caller's query through ToEntityList and reduces the rows to one
 * average unit cost per product. The paged and plain entity-list methods pass caller-built queries
 * to PmUtilities.
 */
using DevExpress.XtraEditors;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Read-only lookups over the daily receiving-cost view. Every query method logs a failure and
    /// returns an empty list instead of throwing; GetById always gives null (the view has no key).
    /// </summary>
    public class viewReceivingCostsByDayService : IPersistenceService<viewReceivingCostsByDay>
    {
        /// <summary>
        /// Empty because the service keeps no fields and so has nothing to release.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Loads every row the manager gives for the view type under the strategy. A disconnected
        /// manager falls through to the empty list at the end without any log entry.
        /// </summary>
        public EntityList<viewReceivingCostsByDay> GetByCompanyCode(PersistenceManager manager, long companyCode, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    return manager.GetEntities<viewReceivingCostsByDay>(strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel); ;
            }

            return new EntityList<viewReceivingCostsByDay>();
        }

        public viewReceivingCostsByDay GetById(PersistenceManager manager, long Id, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Ids are queried in groups of 50, and a group's results are appended in order. The list
        /// passed in is left unchanged: 120 ids run as 50, 50, then 20.
        /// </summary>
        public EntityList<viewReceivingCostsByDay> GetByIdList(PersistenceManager manager, List<long> idList, long invGroupId, DateTime startDate, DateTime endDate, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                var retList = new EntityList<viewReceivingCostsByDay>();
                int batchSize = 50;
                // The copy is what lets RemoveRange below shrink the working list without touching
                // the caller's list. A null idList throws here and ends in the catch.
                idList = idList.ToList();
                // The test is strictly greater, so a remainder of exactly 50 is left for the final
                // call. For example, 100 ids run as 50 and then 50, with no empty tail.
                while (idList.Count > batchSize)
                {
                    var batch = idList.Take(batchSize).ToList();
                    idList.RemoveRange(0, batchSize);
                    // Each batch catches its own errors and returns an empty list. A failing batch
                    // therefore adds no rows, and the batches after it still run.
                    retList.AddRange(GetByIdList_batch(manager, batch, invGroupId, startDate, endDate, logger, strategy, loggingLevel));
                }

                // The remainder always runs, even when it is empty, so an empty idList still makes
                // one call with no ids.
                retList.AddRange(GetByIdList_batch(manager, idList, invGroupId, startDate, endDate, logger, strategy, loggingLevel));

                return retList;

            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel); ;
                return new EntityList<viewReceivingCostsByDay>();
            }
        }

        private EntityList<viewReceivingCostsByDay> GetByIdList_batch(PersistenceManager manager, List<long> idList, long invGroupId, DateTime startDate, DateTime endDate, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                var rdbQry = new RdbQuery(typeof(viewReceivingCostsByDay));
                // Rows must match one of the batch's product ids and the given inventory group,
                // and have a receive date between startDate and endDate.
                rdbQry.AddClause(viewReceivingCostsByDayDataRow.ProductIdEntityColumn, EntityQueryOp.In, idList);
                rdbQry.AddClause(viewReceivingCostsByDayDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                rdbQry.AddClause(viewReceivingCostsByDayDataRow.ReceiveDateEntityColumn, EntityQueryOp.Between, new object[] { startDate, endDate });

                return PmUtilities.GetEntities<viewReceivingCostsByDay>(manager, rdbQry, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel); ;
                return new EntityList<viewReceivingCostsByDay>();
            }
        }
        public EntityList<viewReceivingCostsByDay> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var retEntityList = new EntityList<viewReceivingCostsByDay>();

            // This check sits outside the try, so a disconnected manager is logged as info and
            // never as an exception.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retEntityList;
            }

            try
            {
                // A DTO of any other type, or null, skips the query and returns the empty list
                // without logging.
                if (searchParams is viewReceivingCostsByDaySearchDTO)
                {
                    try
                    {
                        var searchDTO = searchParams as viewReceivingCostsByDaySearchDTO;
                        var rdbQry = new RdbQuery(typeof(viewReceivingCostsByDay));

                        // A group id of zero or less adds no group filter, so rows from every
                        // group come back.
                        if (searchDTO.InvGroupId > 0)
                        {
                            rdbQry.AddClause(viewReceivingCostsByDayDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, searchDTO.InvGroupId);
                        }
                        // Each date bound is added only when it is set, and GE/LE keep both ends
                        // inclusive. With neither bound set, the query has no date filter.
                        if (searchDTO.StartDate != null)
                        {
                            rdbQry.AddClause(viewReceivingCostsByDayDataRow.ReceiveDateEntityColumn, EntityQueryOp.GE, searchDTO.StartDate);
                        }
                        if (searchDTO.EndDate != null)
                        {
                            rdbQry.AddClause(viewReceivingCostsByDayDataRow.ReceiveDateEntityColumn, EntityQueryOp.LE, searchDTO.EndDate);
                        }

                        return PmUtilities.GetEntities<viewReceivingCostsByDay>(manager, rdbQry, strategy, 1);
                    }
                    catch (Exception ex)
                    {

                        logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel); ;
                    }
                }

            }
            catch (Exception ex)
            {

                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel); ;
            }

            return retEntityList;



        }

        public Dictionary<long, decimal> ToDictionary(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Query errors are logged inside ToEntityList, which then returns an empty list, so
            // the result here is an empty dictionary.
            var entityList = ToEntityList(manager, logger, query, strategy, loggingLevel);

            // Grouping by ProductId means each product id appears in exactly one group, so
            // dict.Add never meets a duplicate key.
            var retList = entityList.GroupBy(x => x.ProductId);
            var dict = new Dictionary<long, decimal>();

            foreach (var item in retList)
            {
                var qty = item.Sum(x => x.Quantity);
                var extCost = item.Sum(x => x.ExtCost);
                // This is a quantity-weighted average. Rows (qty 10, cost 25) and (qty 30, cost
                // 95) give 120 / 40 = 3. A total quantity of zero divides by 1 instead, so the
                // result is the total cost itself. A missing cost total counts as 0.
                var avgCost = (extCost ?? 0) / (qty == 0 ? 1 : qty ?? 1);
                dict.Add(item.FirstOrDefault().ProductId, avgCost);
            }
            return dict;
        }

        public EntityList<viewReceivingCostsByDay> ToEntityList(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var retEntityList = new EntityList<viewReceivingCostsByDay>();

            try
            {
                // Runs the caller's query unchanged, with no connection check of its own.
                return PmUtilities.GetEntities<viewReceivingCostsByDay>(manager, query, strategy, 1);

            }
            catch (Exception ex)
            {

                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel); ;
            }

            return retEntityList;
        }

        public EntityList<viewReceivingCostsByDay> ToEntityListPaged(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // This uses the PmUtilities connection check instead of reading manager.IsConnected
            // directly, as SearchBy does. A failed check is logged as info and returns an empty
            // list.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewReceivingCostsByDay>();
            }
            try
            {
                return PmUtilities.GetPages<viewReceivingCostsByDay>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewReceivingCostsByDay>();
        }


    }
}
