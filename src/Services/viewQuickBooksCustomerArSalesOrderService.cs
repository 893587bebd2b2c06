/*
 * Reads rows of the viewQuickBooksCustomerArSalesOrder entity through an IdeaBlade
 * PersistenceManager in three ways: by one key, by a list of transaction numbers, or by a
 * filtered, paged search. Each method builds an RdbQuery on the entity type, adds clauses on the
 * generated DataRow columns, and hands the query to the manager or to PmUtilities. GetByIdList
 * splits its input into batches and calls GetByIdList_retrieve for each one. SearchBy wraps its
 * query in a PagedRdbQuery and runs it through ToEntityListPaged. Failures are caught and logged
 * through the supplied ILoggingService, so callers receive null or an empty list rather than an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Utilities;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.DTO;

namespace EntityServices.Services
{
    /// <summary>
    /// Holds no fields, so every call receives its manager, logger and query strategy as arguments.
    /// </summary>
    public class viewQuickBooksCustomerArSalesOrderService : IPersistenceService<viewQuickBooksCustomerArSalesOrder>, IDisposable
    {
        /// <summary>
        /// Empty because the class keeps no state, so disposing an instance releases nothing.
        /// </summary>
        public void Dispose()
        {
            
        }

        /// <summary>
        /// GetById
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="Id"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public viewQuickBooksCustomerArSalesOrder GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                var query = new RdbQuery(typeof(viewQuickBooksCustomerArSalesOrder));
                // The key is matched against the CustomerId column, so GetById(m, 42, ...) asks
                // for the row whose CustomerId is 42.
                query.AddClause(viewQuickBooksCustomerArSalesOrderDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewQuickBooksCustomerArSalesOrder>(query, strategy);
            }
            catch (Exception ex)
            {
                // On any failure, logs with the caller's logging level and the method name, then
                // returns null, so callers must check for null.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetById");
                return null;
            }
        }


        /// <summary>
        /// GetByIdList
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="idList"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="exCoreInfo"></param>
        /// <returns></returns>
        public EntityList<viewQuickBooksCustomerArSalesOrder> GetByIdList(PersistenceManager manager, List<string> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Accumulates results one batch at a time and is returned even when a later step
            // fails.
            EntityList<viewQuickBooksCustomerArSalesOrder> list = new EntityList<viewQuickBooksCustomerArSalesOrder>();
            try
            {
                // A null idList makes ToList throw ArgumentNullException, which the catch below
                // logs, leaving the result empty.
                idList = idList.ToList();
                // Splits the numbers into batches of 100 so no single In clause grows without
                // bound. For example, 250 numbers give queries of 100, 100 and 50. The caller's
                // list is left unchanged.
                while (idList.Count > 100)
                {
                    // Take and RemoveRange both use 100, so the batch taken is exactly the span
                    // removed; changing one without the other would skip or repeat numbers.
                    List<string> splitList = idList.Take(100).ToList();
                    idList.RemoveRange(0, 100);
                    // A failing batch is logged inside GetByIdList_retrieve and adds nothing,
                    // while later batches still run.
                    list.AddRange(GetByIdList_retrieve(manager, splitList, logger, strategy, exCoreInfo));
                }
                // Runs the last batch of 100 or fewer; with exactly 100 numbers the loop is
                // skipped and this is the only query, and an empty input still sends one query
                // with an empty In list.
                list.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // Reached only by failures outside GetByIdList_retrieve, such as a null input; any
                // batches already gathered are still returned.
                logger.LogException(ex, exCoreInfo, false, "GetByIdList");
            }
            return list;
        }


        /// <summary>
        /// GetByIdList_retrieve
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="idList"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="exCoreInfo"></param>
        /// <returns></returns>
        public EntityList<viewQuickBooksCustomerArSalesOrder> GetByIdList_retrieve(PersistenceManager manager, List<string> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Stays empty if building or running the query throws.
            EntityList<viewQuickBooksCustomerArSalesOrder> list = new EntityList<viewQuickBooksCustomerArSalesOrder>();
            try
            {
                var query = new RdbQuery(typeof(viewQuickBooksCustomerArSalesOrder));
                // Uses an In clause on the TransactionNumber column, so the strings in idList are
                // transaction numbers, not the CustomerId key that GetById uses.
                query.AddClause(viewQuickBooksCustomerArSalesOrderDataRow.TransactionNumberEntityColumn, EntityQueryOp.In, idList);

                // Runs the query under the given strategy; the final argument is 1 here, as in
                // ToEntityList.
                list = PmUtilities.GetEntities<viewQuickBooksCustomerArSalesOrder>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                // Logs with the caller's ExCoreInfo, whereas the single-row methods log with a
                // logging level string.
                logger.LogException(ex, exCoreInfo, false, "GetByIdList_retrieve");
            }
            return list;
        }


        /// <summary>
        /// GetByTransactionNumber
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="transactionNumber"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public viewQuickBooksCustomerArSalesOrder GetByTransactionNumber(PersistenceManager manager, string transactionNumber, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                var query = new RdbQuery(typeof(viewQuickBooksCustomerArSalesOrder));
                // Exact match on TransactionNumber; a null or blank number is not rejected first
                // and goes into the clause as given.
                query.AddClause(viewQuickBooksCustomerArSalesOrderDataRow.TransactionNumberEntityColumn, EntityQueryOp.EQ, transactionNumber);
                
                return manager.GetEntity<viewQuickBooksCustomerArSalesOrder>(query, strategy);
            }
            catch (Exception ex)
            {
                // Same failure contract as GetById: log, then return null.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetByTransactionNumber");
                return null;
            }
        }


        /// <summary>
        /// SearchBy
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public EntityList<viewQuickBooksCustomerArSalesOrder> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQuickBooksCustomerArSalesOrder> entityList = new EntityList<viewQuickBooksCustomerArSalesOrder>();
            // A disconnected manager short-circuits with an info log and an empty list before any
            // query is built.
            if (!manager.IsConnected) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return entityList; }

            try
            {
                // A DTO of any other type, or null, skips the search and yields an empty list with
                // nothing logged.
                if (searchParams is viewQuickBooksCustomerArSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewQuickBooksCustomerArSalesOrder));
                        viewQuickBooksCustomerArSearchDTO filters = (searchParams as viewQuickBooksCustomerArSearchDTO);
                        // A company code of zero or less adds no clause, so 0 means every company.
                        if (filters.CompanyCode > 0) { query.AddClause(viewQuickBooksCustomerArSalesOrderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, filters.CompanyCode); }
                        // Both date bounds test the EndDate column and are inclusive: with both
                        // set, a row passes only if start <= EndDate <= end, and with neither set
                        // EndDate is not filtered.
                        if (filters.DateRangeStart != null) { query.AddClause(viewQuickBooksCustomerArSalesOrderDataRow.EndDateEntityColumn, EntityQueryOp.GE, filters.DateRangeStart); }
                        if (filters.DateRangeEnd != null) { query.AddClause(viewQuickBooksCustomerArSalesOrderDataRow.EndDateEntityColumn, EntityQueryOp.LE, filters.DateRangeEnd); }
                        // Blank or whitespace-only text filters are skipped rather than matched;
                        // if no filter is set, the query has no clauses and reads the whole view.
                        if (!string.IsNullOrWhiteSpace(filters.TransactionNumber)) { query.AddClause(viewQuickBooksCustomerArSalesOrderDataRow.TransactionNumberEntityColumn, EntityQueryOp.EQ, filters.TransactionNumber); }
                        if (!string.IsNullOrWhiteSpace(filters.StoreName)) { query.AddClause(viewQuickBooksCustomerArSalesOrderDataRow.StoreNameEntityColumn, EntityQueryOp.EQ, filters.StoreName); }

                        // Page size comes from the DTO, and pages are set not to overlap.
                        PagedRdbQuery pagedQuery = new PagedRdbQuery(query);
                        pagedQuery.PageSize = filters.PageSize;
                        pagedQuery.PagesShouldOverlap = false;

                        EntityList<viewQuickBooksCustomerArSalesOrder> tempEntityList = new EntityList<viewQuickBooksCustomerArSalesOrder>();
                        // ToEntityListPaged catches its own failures and returns an empty list
                        // then.
                        tempEntityList = this.ToEntityListPaged(manager, logger, pagedQuery, strategy, loggingLevel);

                        // Copies the rows into the list this method returns, which stays empty
                        // when nothing matches.
                        if (tempEntityList.Count > 0) { entityList.AddRange(tempEntityList); }
                    }
                    catch (Exception ex)
                    {
                        // Both catches log under the SearchBy name and fall through to return
                        // whatever entityList holds.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchBy");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "SearchBy");
            }
            return entityList;
        }

        /// <summary>
        /// ToEntityList
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public EntityList<viewQuickBooksCustomerArSalesOrder> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQuickBooksCustomerArSalesOrder> entityList = new EntityList<viewQuickBooksCustomerArSalesOrder>();
            try
            {
                // Runs a query the caller built, without paging; on failure the error is logged
                // and the empty list created above is returned.
                return PmUtilities.GetEntities<viewQuickBooksCustomerArSalesOrder>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityList");
                return entityList;
            }
        }

        /// <summary>
        /// ToEntityListPaged
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public EntityList<viewQuickBooksCustomerArSalesOrder> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQuickBooksCustomerArSalesOrder> entityList = new EntityList<viewQuickBooksCustomerArSalesOrder>();
            try
            {
                // Reads the paged query through GetPages, passing int.MaxValue as its last
                // argument; a failure returns the empty list from above.
                return PmUtilities.GetPages<viewQuickBooksCustomerArSalesOrder>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityListPaged");
                return entityList;
            }
        }
    }
}
