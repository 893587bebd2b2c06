/*
 * Reads QB_Payment entities through a caller-supplied IdeaBlade PersistenceManager. Lookups run by
 * a single id, by a list of ids fetched in batches, by optional company code and creation-date
 * filters, or by running a caller-built plain or paged query. Each public method checks
 * PmUtilities.IsConnected first and returns null or an empty list without querying when
 * disconnected. GetByIdList splits its ids into groups of at most 50 and passes each group to the
 * private GetByIdList_retrieve, which issues one In query per group; the results are appended into
 * one list. Exceptions are logged and turned into null or empty results.
 */
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.DTO;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    /// <summary>
    /// All context arrives through method arguments; the class holds no fields.
    /// </summary>
    public class QB_PaymentService : IPersistenceService<QB_Payment>
    {
        #region IDisposable

        /// <summary>
        /// Nothing to release, since the class has no fields.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion

        /// <summary>
        /// Get QB_Payment Record by ID.
        /// </summary>
        public QB_Payment GetById(PersistenceManager manager, long Id, ILoggingService logger,
            QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var q = new RdbQuery(typeof(QB_Payment));
                // Unlike the item master lookup, this filters on the Id column; null comes back
                // both when disconnected and when the query throws.
                q.AddClause(QB_PaymentDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<QB_Payment>(q, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Queries DB via RdbQuery to build an EntityList of QB_Payment found.
        /// </summary>
        /// <param name="manager">PersistenceManager to use (All functions should take this parameter).</param>
        /// <param name="idList">The list of ids to search for.</param>
        /// <returns>EntityList of QB_Payment.</returns>
        public EntityList<QB_Payment> GetByIdList(PersistenceManager manager, List<int> idList, ILoggingService logger,
            QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            // Every batch appends here, so results from batches that finished before an exception
            // are still returned.
            EntityList<QB_Payment> qB_Payments = new EntityList<QB_Payment>();
            // The connection is checked once here and again inside every batch call.
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return qB_Payments;
            }
            try
            {
                List<int> temp;
                // Caps how many ids go into one In clause. With 120 ids the loop runs while more
                // than 50 remain, fetching ids 1-50 then 51-100 and leaving 20 for the call after
                // the loop: three queries in all. With exactly 50 ids the loop never runs and a
                // single query handles them.
                int bulkSize = 50;
                idList = idList.ToList();
                while (idList.Count > bulkSize)
                {
                    temp = idList.Take(bulkSize).ToList();
                    // Shrinks the copy; the caller's own list is left unchanged.
                    idList.RemoveRange(0, bulkSize);
                    qB_Payments.AddRange(GetByIdList_retrieve(manager, temp, logger, queryStrategy, exCoreInfo));
                }

                // Fetches what the loop left, 1 to 50 ids for a non-empty input; an empty input
                // still reaches this call with zero ids.
                qB_Payments.AddRange(GetByIdList_retrieve(manager, idList, logger, queryStrategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // Logs through the LoggingService singleton with ExCoreInfo; the logger argument
                // is used only for the not-connected message.
                LoggingService.Instance.LogException(ex, exCoreInfo);
            }
            return qB_Payments;
        }

        /// <summary>
        /// Queries DB via RdbQuery to build an EntityList of QB_Payment found.
        /// </summary>
        /// <param name="manager">PersistenceManager to use (All functions should take this parameter).</param>
        /// <param name="idList">The list of ids to search for.</param>
        /// <returns>EntityList of QB_Payment.</returns>
        private EntityList<QB_Payment> GetByIdList_retrieve(PersistenceManager manager, List<int> idList, ILoggingService logger,
            QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            // A failing batch logs its exception and returns an empty list, so GetByIdList carries
            // on with the next batch and those rows are simply absent from the result.
            EntityList<QB_Payment> qB_Payments = new EntityList<QB_Payment>();
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return qB_Payments;
            }
            try
            {
                var q = new RdbQuery(typeof(QB_Payment));
                // A single In clause matches Id against every id in the batch, so a batch of 50
                // becomes one query.
                q.AddClause(QB_PaymentDataRow.IdEntityColumn, EntityQueryOp.In, idList);

                return PmUtilities.GetEntities<QB_Payment>(manager, q, queryStrategy);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exCoreInfo);
                return qB_Payments;
            }
        }

        /// <summary>
        /// SearchBy for QB_Payment Records
        /// </summary>
        public EntityList<QB_Payment> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger,
            QueryStrategy strategy, string loggingLevel)
        {
            // Returned unchanged for a disconnected manager, a searchParams that is not a
            // QB_PaymentSearchDTO, or any exception.
            EntityList<QB_Payment> qBPayments = new EntityList<QB_Payment>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return qBPayments;
            }
            try
            {
                if (searchParams is QB_PaymentSearchDTO)
                {
                    try
                    {
                        var q = new RdbQuery(typeof(QB_Payment));
                        var search = searchParams as QB_PaymentSearchDTO;

                        // filters - AND results
                        // ======================================
                        // Company Code
                        if (search.CompanyCode > 0)
                        {
                            // Only a positive CompanyCode filters; zero or less adds no company
                            // clause.
                            q.AddClause(QB_PaymentDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, search.CompanyCode);
                        }

                        // Created (Search Start)
                        // =======================
                        if (search.CreateDate_start >= DateUtility.MinCompareDate)
                        {
                            // Start and end are checked separately, so either bound can be used
                            // alone; a date earlier than DateUtility.MinCompareDate counts as
                            // unset.
                            q.AddClause(QB_PaymentDataRow.CreateDateEntityColumn, EntityQueryOp.GE, search.CreateDate_start);
                        }

                        // Created (Search End)
                        // =======================
                        if (search.CreateDate_end >= DateUtility.MinCompareDate)
                        {
                            // LE makes the end inclusive like GE on the start; with both set the
                            // ANDed clauses form a closed range on CreateDate.
                            q.AddClause(QB_PaymentDataRow.CreateDateEntityColumn, EntityQueryOp.LE, search.CreateDate_end);
                        }

                        // With no filter set the query has no clause, so QB_Payment is read
                        // unfiltered.
                        return PmUtilities.GetEntities<QB_Payment>(manager, q, strategy);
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
            return qBPayments;
        }

        /// <summary>
        /// Queries DB via RdbQuery to build an EntityList of QB_Payment found.
        /// </summary>
        public EntityList<QB_Payment> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query,
            QueryStrategy strategy, string loggingLevel)
        {
            EntityList<QB_Payment> qBPayments = new EntityList<QB_Payment>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return qBPayments;
            }
            try
            {
                // Runs the caller's query as is; on failure the exception is logged and the empty
                // list returned.
                return PmUtilities.GetEntities<QB_Payment>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return qBPayments;
            }
        }

        /// <summary>
        /// Queries DB via PagedRdbQuery to build an EntityList of QB_Payment found.
        /// </summary>
        public EntityList<QB_Payment> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query,
            QueryStrategy strategy, string loggingLevel)
        {
            EntityList<QB_Payment> qBPayments = new EntityList<QB_Payment>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return qBPayments;
            }
            try
            {
                // Passes int.MaxValue as the final GetPages argument; the page layout comes from
                // the caller's PagedRdbQuery.
                return PmUtilities.GetPages<QB_Payment>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return qBPayments;
            }
        }
        
    }
}
