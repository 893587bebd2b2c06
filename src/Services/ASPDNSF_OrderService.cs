/*
 * Loads order entities through a persistence manager supplied by the caller, building each query
 * as RdbQuery clauses on the order columns. Every public method first checks the connection with
 * PmUtilities.IsConnected and gives back null or an empty list when it is down. Exceptions are
 * logged and turned into null or empty results rather than thrown. The two list lookups split
 * their keys into batches of 50 and pass each batch to a private retrieve method, which runs one
 * In query per batch. The class keeps no state between calls.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Holds no fields, so one instance can serve calls against different managers; everything a
    /// method needs arrives as parameters.
    /// </summary>
    public class ASPDNSF_OrderService : IPersistenceService<ASPDNSF_Order>
    {
        /// <summary>
        /// Empty because the class owns no resources; the persistence manager passed to each method
        /// stays the caller's to manage.
        /// </summary>
        public void Dispose()
        {
        }

        #region Required Methods

        /// <summary>
        /// Looks up one order by its Id column with an equality clause and the caller's query
        /// strategy. Returns null both when the manager is disconnected and when the query throws.
        /// </summary>
        public ASPDNSF_Order GetById(PersistenceManager manager, long Id, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Is the Persistence Manager Connected?
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // Where Predicate
                var wherePredicate = new RdbQuery(typeof(ASPDNSF_Order));
                wherePredicate.AddClause(ASPDNSF_OrderDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<ASPDNSF_Order>(wherePredicate, strategy);
            }
            catch (System.Exception ex)
            {
                // Swallows the exception after logging it, so a query error looks to the caller
                // like an order that was not returned.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Same lookup shape as GetById, but keyed on TransactionId and also loading the order's
        /// related order items.
        /// </summary>
        public ASPDNSF_Order GetByTransactionId(PersistenceManager manager, long transactionId, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Is the Persistence Manager Connected?
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // Where Predicate
                var wherePredicate = new RdbQuery(typeof(ASPDNSF_Order));
                wherePredicate.AddClause(ASPDNSF_OrderDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);
                // The span asks the query to load the related order items together with the order;
                // GetById adds no span and returns only the order.
                wherePredicate.AddSpan(EntityRelations.ASPDNSF_Order_ASPDNSF_OrderItems);

                return manager.GetEntity<ASPDNSF_Order>(wherePredicate, strategy);
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Fetches orders for many transaction ids by running one In query per batch of at most 50
        /// ids and appending each batch's result. If an exception escapes the loop, whatever was
        /// gathered so far is returned; a null idList makes ToList throw, which is logged and
        /// yields an empty list.
        /// </summary>
        public EntityList<ASPDNSF_Order> GetByTransactionIdList(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, List<long> idList, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_Order> returnlist = new EntityList<ASPDNSF_Order>();
            // Is the Persistence Manager Connected?
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnlist;
            }

            // Upper bound on how many ids go into each In query.
            var chunkSize = 50;
            try
            {
                idList = idList.ToList();
                // This loop consumes a copy, so the caller's list is left unchanged. For example,
                // 120 ids give queries of 50, 50 and 20.
                while (idList.Count > chunkSize)
                {
                    var List = idList.Take(chunkSize).ToList();
                    // Drops the ids just taken so the loop moves toward the last, partial batch.
                    idList.RemoveRange(0, chunkSize);
                    returnlist.AddRange(this.GetByTransactionIdList_retrieve(manager, logger, List, strategy, loggingLevel));
                }

                // Runs the final batch, which holds at most 50 ids; with exactly 50 ids the loop
                // never runs and this single call does all the work.
                returnlist.AddRange(this.GetByTransactionIdList_retrieve(manager, logger, idList, strategy, loggingLevel));
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnlist;
        }

        /// <summary>
        /// Runs one In query for a single batch. It re-checks the connection for every batch and
        /// catches its own errors, so a failing batch adds an empty list while the caller goes on
        /// to the next batch.
        /// </summary>
        private EntityList<ASPDNSF_Order> GetByTransactionIdList_retrieve(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, List<long> idList, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_Order> returnlist = new EntityList<ASPDNSF_Order>();
            // Is the Persistence Manager Connected?
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnlist;
            }

            try
            {
                var query = new RdbQuery(typeof(ASPDNSF_Order));
                query.AddClause(ASPDNSF_OrderDataRow.TransactionIdEntityColumn, EntityQueryOp.In, idList);
                // The list starts empty, so after ReplaceRange it holds just this batch's orders.
                returnlist.ReplaceRange(PmUtilities.GetEntities<ASPDNSF_Order>(manager, query, strategy));
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return returnlist;
        }

        /// <summary>
        /// Builds a query from an ASPDNSF_OrderSearchDTO, adding a clause only for each filter that
        /// is set. Any other kind of search object, or an error, gives an empty list.
        /// </summary>
        public EntityList<ASPDNSF_Order> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var returnlist = new EntityList<ASPDNSF_Order>();
            // Is the Persistence Manager Connected?
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnlist;
            }

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnlist;
            }

            try
            {
                // Search parameters of another type skip the query entirely and fall through to
                // the empty list at the end.
                if (searchParams is ASPDNSF_OrderSearchDTO)
                {
                    try
                    {
                        var wherePredicate = new RdbQuery(typeof(ASPDNSF_Order));
                        var param = searchParams as ASPDNSF_OrderSearchDTO;

                        // A CompanyCode of 0 or less counts as unset, so no company filter is
                        // applied.
                        if (param.CompanyCode > 0)
                        {
                            wherePredicate.AddClause(ASPDNSF_OrderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, param.CompanyCode);
                        }

                        if (!string.IsNullOrWhiteSpace(param.OrderGUID))
                        {
                            wherePredicate.AddClause(ASPDNSF_OrderDataRow.OrderGUIDEntityColumn, EntityQueryOp.EQ, param.OrderGUID);
                        }

                        // When both OrderGUID and OrderGUID_List are given, both clauses are
                        // placed on the same column of the one query.
                        if (param.OrderGUID_List.Count > 0)
                        {
                            wherePredicate.AddClause(ASPDNSF_OrderDataRow.OrderGUIDEntityColumn, EntityQueryOp.In, param.OrderGUID_List);
                        }


                        // With no filter set, the query carries no clause and is passed on as it
                        // is.
                        return PmUtilities.GetEntities<ASPDNSF_Order>(manager, wherePredicate, strategy);
                    }
                    catch (System.Exception ex)
                    {
                        // The inner catch logs and then falls through to the final return, so the
                        // outer catch only sees exceptions raised outside the query building.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnlist;
        }

        /// <summary>
        /// Mirrors GetByTransactionIdList for OrderGUID values: batches of up to 50 GUIDs, one In
        /// query each, results appended in batch order. For example, 100 GUIDs run one query inside
        /// the loop and a second one for the remaining 50.
        /// </summary>
        public EntityList<ASPDNSF_Order> GetByOrderGUIDList(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, List<string> guidList, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_Order> returnlist = new EntityList<ASPDNSF_Order>();
            // Is the Persistence Manager Connected?
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnlist;
            }

            var chunkSize = 50;
            try
            {
                guidList = guidList.ToList();
                while (guidList.Count > chunkSize)
                {
                    var list = guidList.Take(chunkSize).ToList();
                    // This empties a copy of the GUID list chunk by chunk, the same way the
                    // transaction-id batching does; the caller's list is left unchanged.
                    guidList.RemoveRange(0, chunkSize);
                    returnlist.AddRange(this.GetByOrderGUIDList_retrieve(manager, logger, list, strategy, loggingLevel));
                }

                returnlist.AddRange(this.GetByOrderGUIDList_retrieve(manager, logger, guidList, strategy, loggingLevel));
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnlist;
        }

        /// <summary>
        /// Batch worker for GetByOrderGUIDList, with the same per-batch connection check and error
        /// handling as the transaction-id worker.
        /// </summary>
        private EntityList<ASPDNSF_Order> GetByOrderGUIDList_retrieve(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, List<string> guidList, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_Order> returnlist = new EntityList<ASPDNSF_Order>();
            // Is the Persistence Manager Connected?
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnlist;
            }

            try
            {
                var query = new RdbQuery(typeof(ASPDNSF_Order));
                query.AddClause(ASPDNSF_OrderDataRow.OrderGUIDEntityColumn, EntityQueryOp.In, guidList);
                returnlist.ReplaceRange(PmUtilities.GetEntities<ASPDNSF_Order>(manager, query, strategy));
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return returnlist;
        }

        /// <summary>
        /// Runs a query the caller has already built, so any clauses or spans come from the caller;
        /// this method adds only the connection check and error logging.
        /// </summary>
        public EntityList<ASPDNSF_Order> ToEntityList(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var returnlist = new EntityList<ASPDNSF_Order>();
            // Is the Persistence Manager Connected?
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnlist;
            }

            try
            {
                return PmUtilities.GetEntities<ASPDNSF_Order>(manager, query, strategy);
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnlist;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList; the page handling, including how the int.MaxValue
        /// argument is used, lives in PmUtilities.GetPages.
        /// </summary>
        public EntityList<ASPDNSF_Order> ToEntityListPaged(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var returnlist = new EntityList<ASPDNSF_Order>();
            // Is the Persistence Manager Connected?
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnlist;
            }

            try
            {
                return PmUtilities.GetPages<ASPDNSF_Order>(manager, query, strategy, int.MaxValue);
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnlist;
        }

        #endregion
    }
}
