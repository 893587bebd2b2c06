/*
 * Looks up Api2Cart_Order rows through an IdeaBlade PersistenceManager: by Id, by TransactionId,
 * by a list of TransactionIds, by company and assignment filters, or by a query the caller
 * supplies. Each lookup checks the connection with PmUtilities.IsConnected first, and answers null
 * or an empty list when it is down. Query exceptions are logged instead of thrown. The
 * TransactionId lookup and the search ask for each order's Api2Cart_OrderItem rows to be loaded
 * with it through a span. The list lookup splits the ids into batches and merges the result of
 * each batch into one list. No state is held between calls.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Extensions;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;

namespace EntityServices.Services
{
    public class Api2Cart_OrderService : IPersistenceService<Api2Cart_Order>
    {
        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Plain primary-key lookup; unlike GetByTransactionId it adds no span, so order items are
        /// not requested along with the order.
        /// </summary>
        public Api2Cart_Order GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var query = new RdbQuery(typeof(Api2Cart_Order));
                query.AddClause(Api2Cart_OrderDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<Api2Cart_Order>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
                return null;
            }
        }

        /// <summary>
        /// Finds the order by its TransactionId column instead of Id, and adds a span so the
        /// order's Api2Cart_OrderItem children come back in the same query.
        /// </summary>
        public Api2Cart_Order GetByTransactionId(PersistenceManager manager, long transactionId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var query = new RdbQuery(typeof(Api2Cart_Order));
                query.AddClause(Api2Cart_OrderDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);
                query.AddSpan(EntityRelations.Api2Cart_Order_Api2Cart_OrderItem);
                return manager.GetEntity<Api2Cart_Order>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
                return null;
            }
        }

        /// <summary>
        /// Collects the orders for many TransactionIds by querying one batch at a time and
        /// appending each batch's result to a single list.
        /// </summary>
        public EntityList<Api2Cart_Order> GetByTransactionIdList(PersistenceManager manager, ILoggingService logger, List<long> idList, QueryStrategy strategy, string loggingLevel)
        {
            // Stays empty when there is no connection, and keeps whatever earlier batches added if
            // a later step throws.
            EntityList<Api2Cart_Order> retval = new EntityList<Api2Cart_Order>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retval;
            }
            // Ids are queried in groups of 50 so each In clause stays bounded. If Batch yields
            // chunks of at most 50, then 120 ids produce three queries, of 50, 50 and 20 ids.
            int batchSize = 50;
            try
            {
                // A batch whose query fails is logged inside GetByTransactionIdList_retrieve and
                // simply contributes nothing, while the other batches are still added.
                foreach (var batch in idList.Batch(batchSize))
                {
                    retval.AddRange(GetByTransactionIdList_retrieve(manager, logger, batch, strategy, loggingLevel));
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
            }
            return retval;
        }

        /// <summary>
        /// Runs one In query over the given ids. It repeats the connection check per batch, so a
        /// connection lost midway leaves that batch and the later ones empty.
        /// </summary>
        private EntityList<Api2Cart_Order> GetByTransactionIdList_retrieve(PersistenceManager manager, ILoggingService logger, List<long> idList, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Api2Cart_Order> retval = new EntityList<Api2Cart_Order>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retval;
            }
            try
            {
                var query = new RdbQuery(typeof(Api2Cart_Order));
                // The In clause matches any order whose TransactionId appears in idList. Ids with
                // no matching order just add no rows.
                query.AddClause(Api2Cart_OrderDataRow.TransactionIdEntityColumn, EntityQueryOp.In, idList);
                // Copies the query result into the list created above, so both the success path
                // and the catch path return this same list.
                retval.ReplaceRange(PmUtilities.GetEntities<Api2Cart_Order>(manager, query, strategy));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
            }
            return retval;
        }

        /// <summary>
        /// Searches orders with an Api2Cart_OrderSearchDTO. Any other parameter type, or null,
        /// returns the empty list without a query.
        /// </summary>
        public EntityList<Api2Cart_Order> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Api2Cart_Order> retval = new EntityList<Api2Cart_Order>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retval;
            }
            try
            {
                if (searchParams is Api2Cart_OrderSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(Api2Cart_Order));
                        var sparams = searchParams as Api2Cart_OrderSearchDTO;
                        // CompanyCode filters only when it is positive. OnlyUnassigned adds a
                        // clause comparing TransactionId with null, so company 5 with
                        // OnlyUnassigned true asks for company 5's orders whose TransactionId is
                        // null.
                        if (sparams.CompanyCode > 0)
                        {
                            query.AddClause(Api2Cart_OrderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, sparams.CompanyCode);
                        }
                        if (sparams.OnlyUnassigned)
                        {
                            query.AddClause(Api2Cart_OrderDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, null);
                        }
                        // The span is added on every search, so the returned orders carry their
                        // order items whichever filters were used.
                        query.AddSpan(EntityRelations.Api2Cart_Order_Api2Cart_OrderItem);
                        return PmUtilities.GetEntities<Api2Cart_Order>(manager, query, strategy);
                    }
                    catch (System.Exception searchEx)
                    {
                        // Logged and swallowed; execution continues to the final return and yields
                        // the empty list.
                        logger.LogException(searchEx, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
            }
            return retval;
        }

        /// <summary>
        /// Executes a caller-built query as given; any spans or filters must already be on the
        /// query.
        /// </summary>
        public EntityList<Api2Cart_Order> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Api2Cart_Order> retval = new EntityList<Api2Cart_Order>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retval;
            }
            try
            {
                return PmUtilities.GetEntities<Api2Cart_Order>(manager, query, strategy);
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
            }
            return retval;
        }

        /// <summary>
        /// Paged variant; PmUtilities.GetPages applies the paging carried by the PagedRdbQuery and
        /// returns that page's orders.
        /// </summary>
        public EntityList<Api2Cart_Order> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<Api2Cart_Order> retval = new EntityList<Api2Cart_Order>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retval;
            }

            try
            {
                return PmUtilities.GetPages<Api2Cart_Order>(manager, query, strategy);
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, String.Empty, String.Empty, String.Empty, loggingLevel, false, "", "", "", "");
            }
            return retval;
        }
    }
}
