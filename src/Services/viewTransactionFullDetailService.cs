/*
 * Builds IdeaBlade RdbQuery queries over viewTransactionFullDetail rows and runs them through
 * PmUtilities, returning EntityList results. Each public method adds its own filter clauses and
 * catches every exception, logging it rather than throwing. Most methods return a new empty list
 * on failure, on a disconnected manager or on invalid input, so callers cannot tell "no rows" from
 * "query failed". The transaction-id lookup splits its ids into batches of 250 and merges the
 * batch results. The date-range lookup by status runs up to three paged queries, one per status
 * group, and writes a timing trace.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Holds no fields, so the manager, logger, strategy and logging level are passed into every
    /// call and methods can be called in any order.
    /// </summary>
    public class viewTransactionFullDetailService : IPersistenceService<viewTransactionFullDetail>
    {
        public viewTransactionFullDetailService() { }
        /// <summary>
        /// Has nothing to release because the class keeps no state.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// Matches CompanyCode exactly. If the manager is not connected, the query is skipped and
        /// the method falls through to the empty list at the end.
        /// </summary>
        public EntityList<viewTransactionFullDetail> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewTransactionFullDetail));
                    query.AddClause(viewTransactionFullDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<viewTransactionFullDetail>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return new EntityList<viewTransactionFullDetail>();
        }

        /// <summary>
        /// Runs no query and returns null for any id, so a caller using this path must handle null
        /// rather than an empty result.
        /// </summary>
        public viewTransactionFullDetail GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            return null;
        }

        //Retrieve list by transaction Ids and exclude voids optional
        public EntityList<viewTransactionFullDetail> GetByTransactionIdList(PersistenceManager manager, List<long> ids, bool excludeVoided, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Collects the rows from every batch. If an exception escapes mid-loop, the rows from
            // batches already merged are still returned.
            EntityList<viewTransactionFullDetail> entities = new EntityList<viewTransactionFullDetail>();
            try
            {
                //Need to chunk it out if the list is too long
                int itemsToRetrieveOnEachLoop = 250;
                // ToList makes a new list, so the RemoveRange calls below shrink this copy and
                // leave the caller's list unchanged. A null ids throws here and ends up as a
                // logged exception with an empty result.
                ids = ids.ToList();
                // Example: 600 ids give a batch of 250 (350 left), another 250 (100 left), then
                // the loop stops and the last 100 go through the call after it, so three queries
                // in all. Exactly 250 ids skip the loop and make one query.
                while (ids.Count > itemsToRetrieveOnEachLoop)
                {
                    List<long> sendIds = ids.Take(itemsToRetrieveOnEachLoop).ToList();
                    // Removes the batch just taken so the next Take starts at the first id not yet
                    // sent.
                    ids.RemoveRange(0, itemsToRetrieveOnEachLoop);

                    // The retrieve method catches its own errors and returns an empty list when
                    // one occurs, so a failing batch adds nothing and the loop carries on with the
                    // next one.
                    entities.AddRange(GetByTransactionIdList_retrieve(manager, sendIds, excludeVoided, logger, strategy, exCoreInfo));
                }
                entities.AddRange(GetByTransactionIdList_retrieve(manager, ids, excludeVoided, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false, "GetByTransactionIdList");
            }
            return entities;
        }

        /// <summary>
        /// Runs one query for a single batch: TransactionId in the given ids and, when
        /// excludeVoided is set, IsVoided equal to false. It does not check whether the manager is
        /// connected.
        /// </summary>
        private EntityList<viewTransactionFullDetail> GetByTransactionIdList_retrieve(PersistenceManager manager, List<long> ids, bool excludeVoided, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewTransactionFullDetail> entities = new EntityList<viewTransactionFullDetail>();
            try
            {
                //add ability to show all transactions, even if voided
                RdbQuery query = new RdbQuery(typeof(viewTransactionFullDetail));
                query.AddClause(viewTransactionFullDetail.TransactionIdEntityColumn, EntityQueryOp.In, ids);

                if (excludeVoided)
                {
                    query.AddClause(viewTransactionFullDetail.IsVoidedEntityColumn, EntityQueryOp.EQ, false);
                }

                // Replaces the empty list. If GetEntities throws, the empty list from the start is
                // what gets returned.
                entities = PmUtilities.GetEntities<viewTransactionFullDetail>(manager, query, strategy, 1);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false, "GetByTransactionIdList_retrieve");
            }
            return entities;
        }

        /// <summary>
        /// Builds a query from whichever search DTO fields are set and joins them as AND
        /// conditions. A DTO with nothing set adds no clauses, so the query covers every row in the
        /// view.
        /// </summary>
        public EntityList<viewTransactionFullDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransactionFullDetail> entities = new EntityList<viewTransactionFullDetail>();

            // A disconnected manager is logged at info level and yields the empty list before any
            // query is built.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;

            }

            try
            {
                // Any other kind of search object skips the query and returns the empty list,
                // without logging anything.
                if (searchParams is global::EntityServices.DTO.viewTransactionFullDetailSearchDTO)
                {
                    try
                    {
                        global::EntityServices.DTO.viewTransactionFullDetailSearchDTO SearchDTO = searchParams as global::EntityServices.DTO.viewTransactionFullDetailSearchDTO;
                        RdbQuery query = new RdbQuery(typeof(viewTransactionFullDetail));

                        // Ids of zero or below count as not set, so they add no clause.
                        if (SearchDTO.CompanyCode > 0)
                        {
                            query.AddClause(viewTransactionFullDetail.CompanyCodeEntityColumn, EntityQueryOp.EQ, SearchDTO.CompanyCode);
                        }
                        if (SearchDTO.WorkstationId > 0)
                        {
                            query.AddClause(viewTransactionFullDetail.WorkstationIdEntityColumn, EntityQueryOp.EQ, SearchDTO.WorkstationId);
                        }
                        if (SearchDTO.TransactionId > 0)
                        {
                            query.AddClause(viewTransactionFullDetail.TransactionIdEntityColumn, EntityQueryOp.EQ, SearchDTO.TransactionId);
                        }
                        if (SearchDTO.InvGroupId > 0)
                        {
                            query.AddClause(viewTransactionFullDetail.InvGroupIdEntityColumn, EntityQueryOp.EQ, SearchDTO.InvGroupId);
                        }
                        if (SearchDTO.ProductId > 0)
                        {
                            query.AddClause(viewTransactionFullDetail.ProductIdEntityColumn, EntityQueryOp.EQ, SearchDTO.ProductId);
                        }
                        if (SearchDTO.StartDate != null)
                        {
                            query.AddClause(viewTransactionFullDetail.StartDateEntityColumn, EntityQueryOp.GE, SearchDTO.StartDate);
                        }
                        // EndDate sets an upper bound on the StartDate column, not on EndDate.
                        // Example: StartDate of Jan 1 and EndDate of Jan 31 keep rows whose start
                        // date falls from Jan 1 to Jan 31 inclusive.
                        if (SearchDTO.EndDate != null)
                        {
                            query.AddClause(viewTransactionFullDetail.StartDateEntityColumn, EntityQueryOp.LE, SearchDTO.EndDate);
                        }
                        // The FilterDate pair bounds the FilterDate column on its own terms, and
                        // either end can be given without the other.
                        if (SearchDTO.FilterDate_start != null)
                        {
                            query.AddClause(viewTransactionFullDetail.FilterDateEntityColumn, EntityQueryOp.GE, SearchDTO.FilterDate_start);
                        }
                        if (SearchDTO.FilterDate_end != null)
                        {
                            query.AddClause(viewTransactionFullDetail.FilterDateEntityColumn, EntityQueryOp.LE, SearchDTO.FilterDate_end);
                        }

                        //Require Customer Code
                        if (SearchDTO.CustomerRequired)
                        {
                            // Keeps only rows that have a transaction-level customer code.
                            query.AddClause(viewTransactionFullDetail.CustomerCodeEntityColumn, EntityQueryOp.IsNotNull);
                        }

                        // With the null-conditional, a null list yields a null count, and null > 0
                        // is false. So a null list and an empty list both skip the In clause.
                        if (SearchDTO.TransactionStatuses?.Count() > 0)
                        {
                            query.AddClause(viewTransactionFullDetail.TransactionStatusEntityColumn, EntityQueryOp.In, SearchDTO.TransactionStatuses);
                        }
                        if (SearchDTO.TransactionTypes?.Count() > 0)
                        {
                            query.AddClause(viewTransactionFullDetail.TransactionTypeEntityColumn, EntityQueryOp.In, SearchDTO.TransactionTypes);
                        }
                        if (SearchDTO.TransactionTypeIds?.Count() > 0)
                        {
                            query.AddClause(viewTransactionFullDetail.TransactionTypeIdEntityColumn, EntityQueryOp.In, SearchDTO.TransactionTypeIds);
                        }

                        // This filter uses the IsVoided flag, while the date-range methods below
                        // filter on the "Voided" status string.
                        if (SearchDTO.ExcludeVoided)
                        {
                            query.AddClause(viewTransactionFullDetail.IsVoidedEntityColumn, EntityQueryOp.EQ, false);
                        }
                        
                        // Returns straight from here. The outer entities list is returned only
                        // after an exception or a type mismatch.
                        return PmUtilities.GetEntities<viewTransactionFullDetail>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return entities;
        }

        /// <summary>
        /// Splits the requested statuses into three groups and queries each group on its own date
        /// column, all bounded by dateStart and dateEnd. Complete rows are matched on EndDate,
        /// other statuses on StartDate, and Voided rows on VoidedDate. The results are appended in
        /// that order, and an empty invGroupIds list means no group filter.
        /// </summary>
        public EntityList<viewTransactionFullDetail> GetByDateRangeFilterByInvGroupAndStatus(PersistenceManager manager, DateTime dateStart, DateTime dateEnd, List<long> invGroupIds, List<string> statusList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            string logExtra = "Retrieving Transactions Timing:";

            //TIMER -- overall
            Stopwatch stopWatchTotal = Stopwatch.StartNew();
            // stopWatchTotal spans the whole call. stopWatch is passed by ref into each per-group
            // timing line.
            Stopwatch stopWatch = Stopwatch.StartNew();

            try
            {
                if (manager.IsConnected)
                {
                    EntityList<viewTransactionFullDetail> entityList = new EntityList<viewTransactionFullDetail>();

                    // Example: {"Complete","Open","Voided"} gives complete {"Complete"}, other
                    // {"Open"} and voided {"Voided"}. Matching is exact and case-sensitive, so
                    // "complete" in lower case lands in the other group. A null statusList throws,
                    // and the result is a logged exception with an empty list.
                    List<string> statusListWithoutVoided = statusList.Where(x => x != "Voided").ToList();
                    List<string> statusListComplete = statusListWithoutVoided.Where(x => x == "Complete").ToList();
                    List<string> statusListOther = statusListWithoutVoided.Where(x => x != "Complete").ToList();
                    List<string> statusListVoided = statusList.Where(x => x == "Voided").ToList();


                    //For performance, break the query up into smaller distinct queries
                    int oldCount = 0, newCount = 0;

                    //Complete Transactions
                    if (statusListComplete.Count > 0)
                    {
                        // Each group appends its lines to logExtra, and a single trace is written
                        // at the end.
                        logExtra += Environment.NewLine + "Retrieving Complete Transactions";
                        // Records the count before this group so the log line can report newCount
                        // - oldCount, the number of rows this group added.
                        oldCount = entityList.Count;

                        //Complete Transactions, end date in range
                        RdbQuery queryA = new RdbQuery(typeof(viewTransactionFullDetail));
                        // Complete transactions are selected by when they ended, not when they
                        // started.
                        queryA.AddClause(viewTransactionFullDetail.EndDateEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
                        queryA.AddClause(viewTransactionFullDetail.TransactionStatusEntityColumn, EntityQueryOp.In, statusListComplete);

                        // A null invGroupIds throws here. An empty one leaves the query unfiltered
                        // by group.
                        if (invGroupIds.Count() > 0)
                        {
                            queryA.AddClause(viewTransactionFullDetail.InvGroupIdEntityColumn, EntityQueryOp.In, invGroupIds);
                        }

                        // Wraps the query so rows are fetched in pages of 5000 that do not
                        // overlap. The three status lists are disjoint and each row has one
                        // status, so no row is returned by two groups.
                        PagedRdbQuery pagedQueryA = new PagedRdbQuery(queryA);
                        pagedQueryA.PageSize = 5000;
                        pagedQueryA.PagesShouldOverlap = false;

                        entityList.AddRange(PmUtilities.GetPages<viewTransactionFullDetail>(manager, pagedQueryA, strategy, int.MaxValue));

                        newCount = entityList.Count;
                        logExtra += LogLineUtil.Timing($"{Environment.NewLine}Retrieving Complete Transactions, Count: {newCount - oldCount},", ref stopWatch, true);
                    }


                    if (statusListOther.Count > 0)
                    {
                        logExtra += Environment.NewLine + "Retrieving Inprogress Transactions";
                        oldCount = entityList.Count;

                        //InProgress, started between
                        RdbQuery queryB = new RdbQuery(typeof(viewTransactionFullDetail));
                        // Non-complete, non-voided statuses are selected by when the transaction
                        // started.
                        queryB.AddClause(viewTransactionFullDetail.StartDateEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
                        queryB.AddClause(viewTransactionFullDetail.TransactionStatusEntityColumn, EntityQueryOp.In, statusListOther);

                        if (invGroupIds.Count() > 0)
                        {
                            queryB.AddClause(viewTransactionFullDetail.InvGroupIdEntityColumn, EntityQueryOp.In, invGroupIds);
                        }

                        PagedRdbQuery pagedqueryB = new PagedRdbQuery(queryB);
                        pagedqueryB.PageSize = 5000;
                        pagedqueryB.PagesShouldOverlap = false;

                        entityList.AddRange(PmUtilities.GetPages<viewTransactionFullDetail>(manager, pagedqueryB, strategy, int.MaxValue));

                        newCount = entityList.Count;
                        logExtra += LogLineUtil.Timing($"{Environment.NewLine}Retrieving Inprogress Transactions, Count: {newCount - oldCount},", ref stopWatch, true);
                    }

                    if (statusListVoided.Count > 0)
                    {
                        logExtra += Environment.NewLine + "Retrieving Voided Transactions";
                        oldCount = entityList.Count;

                        //now get voids
                        RdbQuery queryC = new RdbQuery(typeof(viewTransactionFullDetail));
                        // Voided transactions are selected by when they were voided.
                        queryC.AddClause(viewTransactionFullDetail.VoidedDateEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
                        queryC.AddClause(viewTransactionFullDetail.TransactionStatusEntityColumn, EntityQueryOp.In, statusListVoided);

                        if (invGroupIds.Count() > 0)
                        {
                            queryC.AddClause(viewTransactionFullDetail.InvGroupIdEntityColumn, EntityQueryOp.In, invGroupIds);
                        }

                        PagedRdbQuery pagedqueryC = new PagedRdbQuery(queryC);
                        pagedqueryC.PageSize = 5000;
                        pagedqueryC.PagesShouldOverlap = false;

                        entityList.AddRange(PmUtilities.GetPages<viewTransactionFullDetail>(manager, pagedqueryC, strategy, int.MaxValue));

                        newCount = entityList.Count;
                        logExtra += LogLineUtil.Timing($"{Environment.NewLine}Retrieving Voided Transactions, Count: {newCount - oldCount},", ref stopWatch, true);
                    }
                    // Stops the per-group watch. The overall watch is reported next, with false
                    // passed instead of the true used for the group lines.
                    stopWatch.Stop();

                    logExtra += LogLineUtil.Timing(Environment.NewLine + "Retrieving Transactions", ref stopWatchTotal, false);
                    // Writes one trace holding every group's count and timing plus the total.
                    logger.LogTrace(logExtra, loggingLevel);

                    return entityList;
                }
                else
                {
                    // The trace is still written when disconnected, and control then falls through
                    // to the empty list.
                    logExtra += Environment.NewLine + "PersistenceManager is NOT connected";
                    logger.LogTrace(logExtra, loggingLevel);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return new EntityList<viewTransactionFullDetail>();
        }
        /// <summary>
        /// Returns Complete transactions whose EndDate is in range and whose transaction-level
        /// CustomerCode equals customerCode. Line-item customers are not considered.
        /// </summary>
        public EntityList<viewTransactionFullDetail> GetByDateRangeCompleteFilterByCustomer(PersistenceManager manager, DateTime dateStart, DateTime dateEnd, long customerCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                //Minimun date may help query
                DateTime minDate = new DateTime(2019, 1, 1);

                // A start or end before 2019-01-01 returns empty with no query and no connection
                // check. Example: dateStart of 2018-12-31 gives an empty list even when dateEnd is
                // in range.
                if (dateStart < minDate || dateEnd < minDate)
                {
                    return new EntityList<viewTransactionFullDetail>();
                }

                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewTransactionFullDetail));
                    //Complete, end date                
                    query.AddClause(viewTransactionFullDetail.EndDateEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
                    query.AddClause(viewTransactionFullDetail.TransactionStatusEntityColumn, EntityQueryOp.EQ, "Complete");
                    query.AddClause(viewTransactionFullDetail.CustomerCodeEntityColumn, EntityQueryOp.EQ, customerCode);

                    return PmUtilities.GetEntities<viewTransactionFullDetail>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return new EntityList<viewTransactionFullDetail>();
        }
        /// <summary>
        /// Selects by StartDate in range and, unless includeVoid is set, drops rows whose status is
        /// "Voided". The rest of the match depends on the customer clauses below.
        /// </summary>
        public EntityList<viewTransactionFullDetail> GetByDateRangeFilterByCustomer(PersistenceManager manager, DateTime dateStart, DateTime dateEnd, long customerCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel, bool includeVoid)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewTransactionFullDetail));
                    //Start date                
                    query.AddClause(viewTransactionFullDetail.StartDateEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);

                    if (!includeVoid)
                    {
                        // Excludes by the status string, not the IsVoided flag.
                        query.AddClause(viewTransactionFullDetail.TransactionStatusEntityColumn, EntityQueryOp.NE, "Voided");
                    }

                    //Transaction customer or line item customer
                    query.AddClause(RT2_5.Models.viewTransactionFullDetail.CustomerCodeEntityColumn, EntityQueryOp.EQ, customerCode);
                    query.AddClause(RT2_5.Models.viewTransactionFullDetail.LineItemCustomerCodeEntityColumn, EntityQueryOp.EQ, customerCode);

                    // The Or operator joins the two customer clauses just added, so either
                    // customer field may match. The date and status clauses still have to hold as
                    // well.
                    query.AddOperator(EntityBooleanOp.Or);
                    return PmUtilities.GetEntities<viewTransactionFullDetail>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return new EntityList<viewTransactionFullDetail>();
        }

        /// <summary>
        /// Same customer matching as GetByDateRangeFilterByCustomer, but restricted to Complete
        /// rows and keyed on EndDate. Unlike the Complete-by-customer method above, it applies no
        /// minimum-date guard.
        /// </summary>
        public EntityList<viewTransactionFullDetail> GetViewTransactionDetailsByCustomerCode(PersistenceManager manager, DateTime dateStart, DateTime dateEnd, long customerCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewTransactionFullDetail));
                    //Complete, end date                
                    query.AddClause(viewTransactionFullDetail.EndDateEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
                    query.AddClause(viewTransactionFullDetail.TransactionStatusEntityColumn, EntityQueryOp.EQ, "Complete");

                    //Transaction customer or line item customer
                    query.AddClause(RT2_5.Models.viewTransactionFullDetail.CustomerCodeEntityColumn, EntityQueryOp.EQ, customerCode);
                    query.AddClause(RT2_5.Models.viewTransactionFullDetail.LineItemCustomerCodeEntityColumn, EntityQueryOp.EQ, customerCode);


                    // Combines only the two customer clauses with Or, leaving the date and status
                    // clauses as requirements.
                    query.AddOperator(EntityBooleanOp.Or);
                    return PmUtilities.GetEntities<viewTransactionFullDetail>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return new EntityList<viewTransactionFullDetail>();
        }

        /// <summary>
        /// Returns non-voided rows for the transaction-level customer whose EndDate is in range or
        /// not set at all.
        /// </summary>
        public EntityList<viewTransactionFullDetail> GetByDateRangeFilterByCustomer_NoVoids(PersistenceManager manager, DateTime dateStart, DateTime dateEnd, long customerCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                //Minimun date may help query
                DateTime minDate = new DateTime(2019, 1, 1);

                // Applies the same 2019-01-01 floor as GetByDateRangeCompleteFilterByCustomer,
                // before any connection check.
                if (dateStart < minDate || dateEnd < minDate)
                {
                    return new EntityList<viewTransactionFullDetail>();
                }

                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewTransactionFullDetail));

                    query.AddClause(viewTransactionFullDetail.CustomerCodeEntityColumn, EntityQueryOp.EQ, customerCode);
                    query.AddClause(viewTransactionFullDetail.TransactionStatusEntityColumn, EntityQueryOp.NE, "Voided");

                    query.AddClause(viewTransactionFullDetail.EndDateEntityColumn, EntityQueryOp.Between, dateStart, dateEnd);
                    // A null EndDate matches too, so rows without an end date are included
                    // whatever the requested range.
                    query.AddClause(viewTransactionFullDetail.EndDateEntityColumn, EntityQueryOp.IsNull);

                    // Or joins the EndDate range clause with the IsNull clause. The customer and
                    // status clauses stay required.
                    query.AddOperator(EntityBooleanOp.Or);

                    return PmUtilities.GetEntities<viewTransactionFullDetail>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return new EntityList<viewTransactionFullDetail>();
        }



        /// <summary>
        /// Runs a query the caller has already built, with no connection check, and returns the
        /// empty list if it throws.
        /// </summary>
        public EntityList<viewTransactionFullDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransactionFullDetail> entity = new EntityList<viewTransactionFullDetail>();
            try
            {
                return PmUtilities.GetEntities<viewTransactionFullDetail>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return entity;
        }
        /// <summary>
        /// Paged version of ToEntityList. The caller sets the page size and the overlap on the
        /// PagedRdbQuery.
        /// </summary>
        public EntityList<viewTransactionFullDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransactionFullDetail> entity = new EntityList<viewTransactionFullDetail>();
            try
            {
                return PmUtilities.GetPages<viewTransactionFullDetail>(manager, query, strategy, Int32.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return entity;
        }
    }
}
