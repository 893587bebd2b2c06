/*
 * Reads rows of the viewQuickBooksCustomerAr entity through an IdeaBlade PersistenceManager, using
 * the same steps as the sales-order service. It looks up one row by CustomerId or by transaction
 * number, loads many rows by transaction number in batches, or runs a paged search. The search
 * takes the same viewQuickBooksCustomerArSearchDTO and maps its fields onto this entity's DataRow
 * columns. Every method catches and logs its own exceptions and returns null or an empty list.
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
    /// Stateless: every call passes in the manager, logger and strategy it uses.
    /// </summary>
    public class viewQuickBooksCustomerArService : IPersistenceService<viewQuickBooksCustomerAr>, IDisposable
    {
        /// <summary>
        /// Nothing to release, since the class has no fields.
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
        public viewQuickBooksCustomerAr GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                var query = new RdbQuery(typeof(viewQuickBooksCustomerAr));
                // Matches the CustomerId column against Id, so the long key is a customer id, not
                // a transaction number.
                query.AddClause(viewQuickBooksCustomerArDataRow.CustomerIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewQuickBooksCustomerAr>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetById");
                // Failure yields null after logging, so callers must test the result.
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
        public EntityList<viewQuickBooksCustomerAr> GetByIdList(PersistenceManager manager, List<string> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Gathers every batch's rows and is returned even if a later step throws.
            EntityList<viewQuickBooksCustomerAr> list = new EntityList<viewQuickBooksCustomerAr>();
            try
            {
                // ToList on a null input throws; the catch logs it and an empty list comes back.
                idList = idList.ToList();
                // Queries in batches of 100 numbers. For example, 230 numbers run as 100, 100 and
                // 30. The caller's list is left unchanged.
                while (idList.Count > 100)
                {
                    List<string> splitList = idList.Take(100).ToList();
                    // The count removed must equal the count taken, or numbers would be skipped or
                    // queried twice.
                    idList.RemoveRange(0, 100);
                    // Each batch handles its own errors, so one failed batch leaves a gap but does
                    // not stop the rest.
                    list.AddRange(GetByIdList_retrieve(manager, splitList, logger, strategy, exCoreInfo));
                }
                // Runs the remainder; an input of exactly 100 skips the loop and runs only here,
                // and an empty input still runs once with an empty In list.
                list.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // Catches errors outside the batch calls, such as a null input, and keeps the rows
                // already gathered.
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
        public EntityList<viewQuickBooksCustomerAr> GetByIdList_retrieve(PersistenceManager manager, List<string> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewQuickBooksCustomerAr> list = new EntityList<viewQuickBooksCustomerAr>();
            try
            {
                var query = new RdbQuery(typeof(viewQuickBooksCustomerAr));
                // The strings in idList are compared against TransactionNumber with an In clause.
                query.AddClause(viewQuickBooksCustomerArDataRow.TransactionNumberEntityColumn, EntityQueryOp.In, idList);

                // Replaces the empty list only if the call returns; any exception leaves it empty.
                list = PmUtilities.GetEntities<viewQuickBooksCustomerAr>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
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
        public viewQuickBooksCustomerAr GetByTransactionNumber(PersistenceManager manager, string transactionNumber, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                var query = new RdbQuery(typeof(viewQuickBooksCustomerAr));
                // A null or blank transactionNumber is passed straight into the clause.
                query.AddClause(viewQuickBooksCustomerArDataRow.TransactionNumberEntityColumn, EntityQueryOp.EQ, transactionNumber);
                
                return manager.GetEntity<viewQuickBooksCustomerAr>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "GetByTransactionNumber");
                // Logs, then returns null, matching GetById.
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
        public EntityList<viewQuickBooksCustomerAr> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQuickBooksCustomerAr> entityList = new EntityList<viewQuickBooksCustomerAr>();
            // Without a connection, logs an info message and returns the empty list without
            // querying.
            if (!manager.IsConnected) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return entityList; }

            try
            {
                // A null or differently typed DTO returns an empty list, with nothing logged.
                if (searchParams is viewQuickBooksCustomerArSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewQuickBooksCustomerAr));
                        viewQuickBooksCustomerArSearchDTO filters = (searchParams as viewQuickBooksCustomerArSearchDTO);
                        // A company code of 0 or below leaves companies unfiltered.
                        if (filters.CompanyCode > 0) { query.AddClause(viewQuickBooksCustomerArDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, filters.CompanyCode); }
                        // Start and end both bound the EndDate column inclusively; either bound
                        // may be set alone.
                        if (filters.DateRangeStart != null) { query.AddClause(viewQuickBooksCustomerArDataRow.EndDateEntityColumn, EntityQueryOp.GE, filters.DateRangeStart); }
                        if (filters.DateRangeEnd != null) { query.AddClause(viewQuickBooksCustomerArDataRow.EndDateEntityColumn, EntityQueryOp.LE, filters.DateRangeEnd); }
                        // Whitespace-only transaction numbers and store names add no clause; with
                        // no filters the whole view is read.
                        if (!string.IsNullOrWhiteSpace(filters.TransactionNumber)) { query.AddClause(viewQuickBooksCustomerArDataRow.TransactionNumberEntityColumn, EntityQueryOp.EQ, filters.TransactionNumber); }
                        if (!string.IsNullOrWhiteSpace(filters.StoreName)) { query.AddClause(viewQuickBooksCustomerArDataRow.StoreNameEntityColumn, EntityQueryOp.EQ, filters.StoreName); }

                        PagedRdbQuery pagedQuery = new PagedRdbQuery(query);
                        // The DTO sets the page size, and pages must not overlap.
                        pagedQuery.PageSize = filters.PageSize;
                        pagedQuery.PagesShouldOverlap = false;

                        // Assigns the paged result directly, so a failure inside ToEntityListPaged
                        // yields its empty list.
                        entityList = this.ToEntityListPaged(manager, logger, pagedQuery, strategy, loggingLevel);
                    }
                    catch (Exception ex)
                    {
                        // The inner and outer catches both log as SearchBy and then return
                        // entityList.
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
        public EntityList<viewQuickBooksCustomerAr> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQuickBooksCustomerAr> entityList = new EntityList<viewQuickBooksCustomerAr>();
            try
            {
                // Runs a caller-built query without paging, returning the empty list above if it
                // throws.
                return PmUtilities.GetEntities<viewQuickBooksCustomerAr>(manager, query, strategy, 1);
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
        public EntityList<viewQuickBooksCustomerAr> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewQuickBooksCustomerAr> entityList = new EntityList<viewQuickBooksCustomerAr>();
            try
            {
                // GetPages receives int.MaxValue as its last argument; a thrown error returns the
                // empty list instead.
                return PmUtilities.GetPages<viewQuickBooksCustomerAr>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "", "ToEntityListPaged");
                return entityList;
            }
        }
    }
}
