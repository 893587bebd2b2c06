/*
 * Reads rows of viewA2Cv1_1_OrderDetails through a PersistenceManager that the caller passes to
 * every method, so the class keeps no state and Dispose has nothing to release. Each method first
 * checks the connection with PmUtilities.IsConnected and logs at the caller's loggingLevel when it
 * fails. GetById builds a one-clause query, SearchBy turns a search DTO into clauses, and the two
 * list methods run a query the caller has already built. Exceptions are logged and never thrown,
 * so a failure reaches the caller as null or an empty list.
 */
using System;
using EntityServices.Interfaces;
using EntityServices.DTO;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
namespace EntityServices.Services
{
    public class viewA2Cv1_1_OrderDetailsService : IPersistenceService<viewA2Cv1_1_OrderDetails>
    {
        public void Dispose() { }
        /// <summary>
        /// The Id is matched against the A2COrderItemId column, not an order id, so GetById(pm, 42,
        /// ...) asks for the row whose A2COrderItemId is 42. The method returns null when the
        /// manager is disconnected or when the query throws.
        /// </summary>
        public viewA2Cv1_1_OrderDetails GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var query = new RdbQuery(typeof(viewA2Cv1_1_OrderDetails));

                query.AddClause(viewA2Cv1_1_OrderDetailsDataRow.A2COrderItemIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewA2Cv1_1_OrderDetails>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }
        /// <summary>
        /// The result is never null. It is an empty list when the manager is disconnected, when
        /// searchParams is null or another DTO type, or when building or running the query throws.
        /// </summary>
        public EntityList<viewA2Cv1_1_OrderDetails> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewA2Cv1_1_OrderDetails> newList = new EntityList<viewA2Cv1_1_OrderDetails>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return newList;
            }
            try
            {
                // The is test is false for null, so a null searchParams goes straight to the empty
                // list and nothing is logged here.
                if (searchParams is viewA2Cv1_1_OrderDetailsSearchDTO)
                {


                    try
                    {
                        var query = new RdbQuery(typeof(viewA2Cv1_1_OrderDetails));

                        var searchValues = searchParams as viewA2Cv1_1_OrderDetailsSearchDTO;

                        // An id filter is added only when its value is above zero, so 0 or a
                        // negative value means no filter on that field. With WebStoreProviderId 3
                        // and the other ids 0, the query gets a single EQ clause on
                        // WebStoreProviderIdEntityColumn.
                        if (searchValues.WebStoreProviderId > 0)
                        {
                            query.AddClause(viewA2Cv1_1_OrderDetailsDataRow.WebStoreProviderIdEntityColumn, EntityQueryOp.EQ, searchValues.WebStoreProviderId);
                        }

                        if (searchValues.Api2CartCredId > 0)
                        {
                            query.AddClause(viewA2Cv1_1_OrderDetailsDataRow.Api2CartCredIdEntityColumn, EntityQueryOp.EQ, searchValues.Api2CartCredId);
                        }

                        if (searchValues.A2COrderId > 0)
                        {
                            query.AddClause(viewA2Cv1_1_OrderDetailsDataRow.A2COrderIdEntityColumn, EntityQueryOp.EQ, searchValues.A2COrderId);
                        }

                        if (searchValues.A2CCustomerId > 0)
                        {
                            query.AddClause(viewA2Cv1_1_OrderDetailsDataRow.A2CCustomerIdEntityColumn, EntityQueryOp.EQ, searchValues.A2CCustomerId);
                        }

                        // The null-conditional makes a null StatusList compare as false, and an
                        // empty list is skipped too, so the In clause is added only for one or
                        // more statuses.
                        if (searchValues.StatusList?.Count > 0)
                        {
                            query.AddClause(viewA2Cv1_1_OrderDetailsDataRow.StatusEntityColumn, EntityQueryOp.In, searchValues.StatusList);
                        }

                        // Both date bounds are compared with WebCreateAt and both are inclusive.
                        // Either bound may be given alone, so a start date with no end yields rows
                        // created on or after the start.
                        if (searchValues.WebCreateDate_start.HasValue)
                        {
                            query.AddClause(viewA2Cv1_1_OrderDetailsDataRow.WebCreateAtEntityColumn, EntityQueryOp.GE, searchValues.WebCreateDate_start);
                        }

                        if (searchValues.WebCreateDate_end.HasValue)
                        {
                            query.AddClause(viewA2Cv1_1_OrderDetailsDataRow.WebCreateAtEntityColumn, EntityQueryOp.LE, searchValues.WebCreateDate_end);
                        }
                        return PmUtilities.GetEntities<viewA2Cv1_1_OrderDetails>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // After logging, control falls to the final return, so the caller gets the
                        // empty list and only the log shows the error.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return newList;
        }
        /// <summary>
        /// Runs the caller's query unchanged, adding no clauses. It returns an empty list when the
        /// manager is disconnected or the query throws.
        /// </summary>
        public EntityList<viewA2Cv1_1_OrderDetails> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewA2Cv1_1_OrderDetails> newList = new EntityList<viewA2Cv1_1_OrderDetails>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return newList;
            }
            try
            {
                var results = PmUtilities.GetEntities<viewA2Cv1_1_OrderDetails>(manager, query, strategy, 1);
                return results;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return newList;
        }
        /// <summary>
        /// Paged variant that hands the PagedRdbQuery to PmUtilities.GetPages with Int32.MaxValue
        /// and keeps the same empty-list result on failure.
        /// </summary>
        public EntityList<viewA2Cv1_1_OrderDetails> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewA2Cv1_1_OrderDetails> newList = new EntityList<viewA2Cv1_1_OrderDetails>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return newList;
            }
            try
            {
                var results = PmUtilities.GetPages<viewA2Cv1_1_OrderDetails>(manager, query, strategy, Int32.MaxValue);
                return results;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return newList;
        }
    }
}
