/*
 * Reads WorkOrderImage entities through an IdeaBlade PersistenceManager in several ways: those
 * whose parent work order has a given company code, one by Id, those matching a
 * WorkOrderImageSearchDTO, or those from a caller-built RdbQuery or PagedRdbQuery. Errors are
 * logged through the passed ILoggingService and answered with an empty list or null instead of an
 * exception. Most methods test manager.IsConnected directly, ToEntityList makes no connection
 * test, and only ToEntityListPaged goes through PmUtilities.IsConnected.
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
    /// Service class for retrieving and persisting WorkOrderImage entities.
    /// </summary>
    public class WorkOrderImageService : IPersistenceService<WorkOrderImage>, IDisposable
    {
        /**********
         * Basic CRUD Methods
         ************/

        // Get entities from DB with passed companyCode
        public EntityList<WorkOrderImage> GetByCompanyCode(PersistenceManager manager, Int64 companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A disconnected manager skips the query without logging and falls through to the
            // empty list at the end.
            try
            {
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(WorkOrderImage));
                    // The subquery walks the WorkOrder_WorkOrderImage relation, so the CompanyCode
                    // clause applies to the parent WorkOrder and images are selected through that
                    // work order.
                    query.AddSubquery(EntityRelations.WorkOrder_WorkOrderImage).AddClause(WorkOrderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return manager.GetEntities<WorkOrderImage>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty
                                       , string.Empty
                                       , string.Empty
                                       , loggingLevel, false);
            }
            return new EntityList<WorkOrderImage>();
        }

        // Get entity by primary key.
        public WorkOrderImage GetById(PersistenceManager manager, Int64 id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // Returns null when the manager is disconnected, with nothing logged, or when the
                // query throws, after logging the exception.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(WorkOrderImage));
                    query.AddClause(WorkOrderImageDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

                    var entity = manager.GetEntity<WorkOrderImage>(query, strategy);

                    return entity;
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty
                                       , string.Empty
                                       , string.Empty
                                       , loggingLevel, false);
            }
            return null;
        }

        // Get entity by primary key, or do custom search.
        public EntityList<WorkOrderImage> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<WorkOrderImage>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }
            try
            {
                // Any other DTO type, or a null searchParams, fails this test and gets the empty
                // list.
                if (searchParams is WorkOrderImageSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(WorkOrderImage));
                        var params1 = searchParams as WorkOrderImageSearchDTO;

                        // Each filter is added only for a positive value, so 0 means not filtered
                        // on. With both left at 0, the query has no clauses.
                        if (params1.WorkOrderId > 0)
                        {
                            query.AddClause(WorkOrderImageDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, params1.WorkOrderId);
                        }
                        if (params1.Id > 0)
                        {
                            query.AddClause(WorkOrderImageDataRow.IdEntityColumn, EntityQueryOp.EQ, params1.Id);
                        }
                        return manager.GetEntities<WorkOrderImage>(query, strategy);  // Cannot be Async
                    }
                    catch (Exception e)
                    {
                        // Failures inside the DTO branch are logged here and end in the empty
                        // list, so the outer catch sees only what escapes this inner block.
                        logger.LogException(e, string.Empty
                                               , string.Empty
                                               , string.Empty
                                               , loggingLevel, false);
                        // fall thru...
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty
                                       , string.Empty
                                       , string.Empty
                                       , loggingLevel, false);
            }
            return entityList;
        }

        /// <summary>
        /// Used to load any EntityListType using the passed query, QueryStrategy, and whether to use a local query cache.
        /// </summary>
        /// <param name="query">RdbQuery (or PagedRdbQuery) of some sort</param>
        /// <param name="strategy">QueryStrategy value for querying</param>
        /// <returns>An EntityList of some type</returns>
        public EntityList<WorkOrderImage> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<WorkOrderImage>();
            EntityList<WorkOrderImage> result;
            // No connection check is made before the query. Any exception from
            // PmUtilities.GetEntities is logged and turned into the empty list.
            try
            {
                result = PmUtilities.GetEntities<WorkOrderImage>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty
                                       , string.Empty
                                       , string.Empty
                                       , loggingLevel, false);
                return entityList;
            }
            return result;
        }

        /// <summary>
        /// The class declares IDisposable but keeps no fields, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
            // Pass unless needing additional clean-up
        }

        public EntityList<WorkOrderImage> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // A disconnected manager and an exception from PmUtilities.GetPages both end in a new
            // empty list.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<WorkOrderImage>();
            }
            try
            {
                return PmUtilities.GetPages<WorkOrderImage>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<WorkOrderImage>();
        }
    }
}
