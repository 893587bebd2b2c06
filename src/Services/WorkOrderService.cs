/*
 * Loads WorkOrder entities through a caller-supplied PersistenceManager. Lookups go by company
 * code, by id with or without related records, by a list of customer codes fetched in batches, by
 * search DTO, or by a caller-built plain or paged query. No method keeps state; each one works
 * from the manager, logger and query strategy it is given. Errors are caught and logged, and
 * callers receive an empty list or null rather than an exception. The customer-code path logs
 * through the ExCoreInfo overload with the method name, while the other methods log with a logging
 * level string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Filter.Functions;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    /// <summary>
    /// Has no fields, so every call depends only on its arguments.
    /// </summary>
    public class WorkOrderService : IPersistenceService<WorkOrder>
    {
        public void Dispose()
        {

        }

        /// <summary>
        /// Returns all of the company's work orders, or an empty list when the manager is offline
        /// or the query throws.
        /// </summary>
        public EntityList<WorkOrder> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(WorkOrder));
                    query.AddClause(WorkOrder.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    var workOrders = PmUtilities.GetEntities<WorkOrder>(manager, query, strategy);

                    return workOrders;
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return new EntityList<WorkOrder>();
        }

        /// <summary>
        /// Fetches one work order together with its related records in a single GetEntity call;
        /// returns null when offline or on error.
        /// </summary>
        public WorkOrder GetById(PersistenceManager manager, Int64 id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(WorkOrder));
                    // The id clause is the only filter; every span and the subquery below only
                    // widen what is loaded with that one work order.
                    query.AddClause(WorkOrder.IdEntityColumn, EntityQueryOp.EQ, id);

                    // THESE ARE THE CORE RELATIONS - small impact
                    query.AddSpan(EntityRelations.WorkOrder_WorkOrderProperty);
                    
                    query.AddSpan(EntityRelations.WorkOrder_WorkOrderTechnician);

                    // THIS IS A SUBQUERY (building blocks)
                    RdbSubquery subquery = query.AddSubquery(EntityRelations.WorkOrder_WorkOrderDetail);
                    // This span is attached to the subquery, so a TransactionDetail is loaded for
                    // each WorkOrderDetail rather than for the work order itself.
                    subquery.AddSpan(EntityRelations.TransactionDetail_WorkOrderDetail);
                    // This span is added to the main query, not the subquery, so it loads the
                    // ServicedItem of the work order.
                    query.AddSpan(EntityRelations.ServicedItem_WorkOrder);


                    // THESE SHOULD ALWAYS BE LAST
                    query.AddSpan(EntityRelations.Customer_WorkOrder);
                    // Images and comments are also pulled in with the work order, in addition to
                    // the customer.
                    query.AddSpan(EntityRelations.WorkOrder_WorkOrderImage);
                    query.AddSpan(EntityRelations.WorkOrder_Comment);

                    return manager.GetEntity<WorkOrder>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return null;
        }

        /// <summary>
        /// Same id lookup as GetById but with no spans or subquery, so only the WorkOrder row
        /// itself is fetched.
        /// </summary>
        public WorkOrder GetById_NoJoins(PersistenceManager manager, Int64 id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(WorkOrder));
                    query.AddClause(WorkOrder.IdEntityColumn, EntityQueryOp.EQ, id);

                    return manager.GetEntity<WorkOrder>(query, strategy);

                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return null;
        }

        /// <summary>
        /// The ids are matched against the CustomerCode column, not the work order id, and the
        /// results of all batches are merged into one list.
        /// </summary>
        public EntityList<WorkOrder> GetByCustomerCodeList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var results = new EntityList<WorkOrder>();
            
            try
            {
                // Split into batches of 50
                int batchSize = 50;
                // ToList makes a copy, so the RemoveRange calls below shrink only the local list
                // and never the caller's.
                idList = idList.ToList();
                // Worked example: 120 codes run two batches of 50 in this loop, then the last 20
                // run below, giving three queries in total. With exactly 100 codes, one batch runs
                // here and the final 50 run below.
                while (idList.Count > batchSize)
                {
                    var batch = idList.Take(batchSize).ToList();
                    idList.RemoveRange(0, batchSize); // Remove the batch from the copy

                    // Combine results with the accumulated list
                    results.AddRange(GetByCustomerCodeList_retrieve(manager, batch, logger, strategy, exCoreInfo));
                }

                // Fetches whatever is left after the loop, which is at most 50 codes.
                results.AddRange(GetByCustomerCodeList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // Results already gathered from earlier batches are kept and returned despite the
                // error.
                logger.LogException(ex, exCoreInfo, false, "GetByCustomerCodeList");
            }

            return results;
        }
        /// <summary>
        /// Runs one In query for the given codes and returns an empty list if it throws.
        /// </summary>
        private EntityList<WorkOrder> GetByCustomerCodeList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var results = new EntityList<WorkOrder>(); 

            try
            {
                var query = new RdbQuery(typeof(WorkOrder));
                // The In operator matches any work order whose CustomerCode appears in the batch.
                query.AddClause(WorkOrder.CustomerCodeEntityColumn, EntityQueryOp.In, idList);

                // Execute query
                results = PmUtilities.GetEntities<WorkOrder>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // Because each batch catches its own errors, a failed batch adds nothing while the
                // other batches still contribute their rows.
                logger.LogException(ex, exCoreInfo, false, "GetByCustomerCodeList_retrieve");
            }

            return results;
        }

        /// <summary>
        /// An offline manager is logged at info level and returns the empty list before any query
        /// is built.
        /// </summary>
        public EntityList<WorkOrder> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<WorkOrder>();

            if (!manager.IsConnected)
            {
                logger.LogInfo($"Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {

                // A DTO of any other type skips the query and falls through to the empty list
                // without logging.
                if (searchParams is WorkOrderSearchDTO)
                {
                    try
                    {
                        int clauseCount = 0;

                        var workOrderSearchDTO = searchParams as WorkOrderSearchDTO;

                        var query = new RdbQuery(typeof(WorkOrder));

                        // Unlike the detail search, the company filter here is optional; with
                        // CompanyCode 0 the search spans all companies.
                        if (workOrderSearchDTO.CompanyCode > 0)
                        {
                            query.AddClause(WorkOrder.CompanyCodeEntityColumn, EntityQueryOp.EQ, workOrderSearchDTO.CompanyCode);
                        }

                        // The id filter uses != 0, so a negative id still adds a clause, while
                        // TransactionId only filters when positive.
                        if (workOrderSearchDTO.Id != 0)
                        {
                            query.AddClause(WorkOrder.IdEntityColumn, EntityQueryOp.EQ, workOrderSearchDTO.Id);
                            clauseCount++;
                        }

                        if (workOrderSearchDTO.TransactionId > 0)
                        {
                            query.AddClause(WorkOrder.TransactionIdEntityColumn, EntityQueryOp.EQ, workOrderSearchDTO.TransactionId);
                        }

                        // Spans are opt-in because they load the details, properties and
                        // technicians of every matched work order along with it.
                        if (workOrderSearchDTO.IncludeSpans)
                        {
                            query.AddSpan(EntityRelations.WorkOrder_WorkOrderDetail);
                            query.AddSpan(EntityRelations.WorkOrder_WorkOrderProperty);
                            query.AddSpan(EntityRelations.WorkOrder_WorkOrderTechnician);
                        }

                        // When no criteria are set, the query has no clauses at all.
                        return PmUtilities.GetEntities<WorkOrder>(manager, query, strategy);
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

            return results;
        }

        /// <summary>
        /// Runs the caller's query with no connection check and returns the empty list if it
        /// throws.
        /// </summary>
        public EntityList<WorkOrder> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<WorkOrder>();

            try
            {
                return PmUtilities.GetEntities<WorkOrder>(manager, query, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return results;

        }

        /// <summary>
        /// The paged counterpart of ToEntityList, fetching through PmUtilities.GetPages.
        /// </summary>
        public EntityList<WorkOrder> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery paged, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<WorkOrder>();

            try
            {
                return PmUtilities.GetPages<WorkOrder>(manager, paged, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return results;

        }




    }
}
