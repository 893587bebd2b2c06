/*
 * Loads WorkOrderDetail entities through the PersistenceManager the caller passes in. Lookups go
 * by company code, by id, by search DTO, or by a query the caller built, either plain or paged. No
 * method keeps state; each works only from its manager, logger, query strategy and logging level
 * arguments, so the methods can be called in any order. Errors are caught and logged, and the
 * caller gets an empty list or null instead of an exception.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    /// <summary>
    /// Has no fields, so nothing carries over between calls, and Dispose has nothing to release.
    /// </summary>
    public class WorkOrderDetailService : IPersistenceService<WorkOrderDetail>, IDisposable
    {
        public void Dispose()
        {
            
        }

        /// <summary>
        /// Returns the company's details, or an empty list when the manager is offline or the query
        /// throws.
        /// </summary>
        public EntityList<WorkOrderDetail> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // A disconnected manager skips the query without logging anything and falls
                // through to the empty list at the end.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(WorkOrderDetail));
                    query.AddClause(WorkOrderDetail.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    var workOrderDetails = PmUtilities.GetEntities<WorkOrderDetail>(manager, query, strategy);

                    return workOrderDetails;
                }
            }
            catch (Exception ex)
            {
                // The exception is swallowed after logging, so control reaches the empty-list
                // return below.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return new EntityList<WorkOrderDetail>();
        }

        /// <summary>
        /// Returns null when the manager is offline or the query throws, so callers must null-check
        /// the result.
        /// </summary>
        public WorkOrderDetail GetById(PersistenceManager manager, Int64 id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(WorkOrderDetail));
                    query.AddClause(WorkOrderDetail.IdEntityColumn, EntityQueryOp.EQ, id);

                    // These spans fetch the parent WorkOrder, the Employee and the
                    // TransactionDetail along with the detail row.
                    query.AddSpan(EntityRelations.WorkOrder_WorkOrderDetail);
                    query.AddSpan(EntityRelations.Employee_WorkOrderDetail);
                    query.AddSpan(EntityRelations.TransactionDetail_WorkOrderDetail);

                    return manager.GetEntity<WorkOrderDetail>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return null;
        }
  

        /// <summary>
        /// The connection check comes before the try, so an offline manager is logged at info level
        /// instead of as an exception.
        /// </summary>
        public EntityList<WorkOrderDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<WorkOrderDetail>();

            if (!manager.IsConnected)
            {
                logger.LogInfo($"Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {

                // Any other DTO type skips the query and returns the empty list without logging.
                if (searchParams is WorkOrderDetailSearchDTO)
                {
                    try
                    {
                        int clauseCount = 0;

                        var workOrderDetailSearchDTO = searchParams as WorkOrderDetailSearchDTO;

                        var query = new RdbQuery(typeof(WorkOrderDetail));
                        // The company filter is added unconditionally, so a DTO left with
                        // CompanyCode 0 only matches rows whose company code is 0.
                        query.AddClause(WorkOrderDetail.CompanyCodeEntityColumn, EntityQueryOp.EQ, workOrderDetailSearchDTO.CompanyCode);

                        // Id and WorkOrderId only filter when positive; for example, Id 0 with
                        // WorkOrderId 12 returns every detail of work order 12 within the company.
                        if (workOrderDetailSearchDTO.Id > 0)
                        {
                            query.AddClause(WorkOrderDetail.IdEntityColumn, EntityQueryOp.EQ, workOrderDetailSearchDTO.Id);
                            clauseCount++;
                        }

                        if (workOrderDetailSearchDTO.WorkOrderId > 0)
                        {
                            query.AddClause(WorkOrderDetail.WorkOrderIdEntityColumn, EntityQueryOp.EQ, workOrderDetailSearchDTO.WorkOrderId);
                            clauseCount++;
                        }

                        return PmUtilities.GetEntities<WorkOrderDetail>(manager, query, strategy);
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
        /// Runs the caller's query as is, with no connection check here, and returns the empty list
        /// if it throws.
        /// </summary>
        public EntityList<WorkOrderDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<WorkOrderDetail>();

            try
            {
                return PmUtilities.GetEntities<WorkOrderDetail>(manager, query, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return results;

        }

        /// <summary>
        /// Same as ToEntityList but fetches through PmUtilities.GetPages with the paged query.
        /// </summary>
        public EntityList<WorkOrderDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery paged, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<WorkOrderDetail>();

            try
            {
                return PmUtilities.GetPages<WorkOrderDetail>(manager, paged, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return results;

        }





    }
}
