/*
 * Reads viewWorkOrderDetailsLite rows through an IdeaBlade PersistenceManager. GetById fetches a
 * row by work order id, SearchBy builds an RdbQuery from a WorkOrderDetailSearchDTO, and
 * ToEntityList and ToEntityListPaged run a query the caller has already built. Every method
 * catches exceptions, logs them through the ILoggingService at the caller's logging level, and
 * returns null or an empty list instead of throwing. GetById and SearchBy check the manager's
 * connection first, while the two conversion methods do not.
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
    public class viewWorkOrderDetailLiteService : IPersistenceService<viewWorkOrderDetailsLite>
    {
        public void Dispose()
        { }

        /// <summary>
        /// The id is compared with the WorkOrderId column rather than the Id column. When the
        /// manager is not connected, nothing is logged and null is returned.
        /// </summary>
        public viewWorkOrderDetailsLite GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewWorkOrderDetailsLite));
                    query.AddClause(viewWorkOrderDetailsLiteDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, id);
                    return manager.GetEntity<viewWorkOrderDetailsLite>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        public EntityList<viewWorkOrderDetailsLite> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWorkOrderDetailsLite> entities = new EntityList<viewWorkOrderDetailsLite>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                // Any other DTO type, or a null searchParams, skips the query and returns the
                // empty list.
                if(searchParams is WorkOrderDetailSearchDTO)
                {
                    try
                    {
                        WorkOrderDetailSearchDTO search = searchParams as WorkOrderDetailSearchDTO;
                        RdbQuery query = new RdbQuery(typeof(viewWorkOrderDetailsLite));
                        // Each filter is added only when its value is positive. For example,
                        // WorkOrderId 7 and Id 0 give a single clause, WorkOrderId = 7. When both
                        // values are zero or negative, the query has no clauses.
                        if (search.WorkOrderId > 0)
                        {
                            query.AddClause(viewWorkOrderDetailsLiteDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, search.WorkOrderId);
                        }
                        if(search.Id > 0)
                        {
                            query.AddClause(viewWorkOrderDetailsLiteDataRow.IdEntityColumn, EntityQueryOp.EQ, search.Id);
                        }
                        return PmUtilities.GetEntities<viewWorkOrderDetailsLite>(manager, query, strategy, 1);
                    }
                    catch(Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch(Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }

        /// <summary>
        /// Runs the caller's query without checking the connection. If the call throws, the empty
        /// list created first is returned.
        /// </summary>
        public EntityList<viewWorkOrderDetailsLite> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWorkOrderDetailsLite> entities = new EntityList<viewWorkOrderDetailsLite>();
            try
            {
                return entities = PmUtilities.GetEntities<viewWorkOrderDetailsLite>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }

        /// <summary>
        /// Works like ToEntityList but takes a PagedRdbQuery and reads it through
        /// PmUtilities.GetPages. If that call throws, the empty list is returned.
        /// </summary>
        public EntityList<viewWorkOrderDetailsLite> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery paged, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWorkOrderDetailsLite> entities = new EntityList<viewWorkOrderDetailsLite>();
            try
            {
                return entities = PmUtilities.GetPages<viewWorkOrderDetailsLite>(manager, paged, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }
    }
}
