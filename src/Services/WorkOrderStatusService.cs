/*
 * Serves WorkOrderStatus entities from an IdeaBlade PersistenceManager: a fetch through
 * GetEntities, a lookup by id, a search by DTO, and execution of a caller-built plain or paged
 * query. Each method checks PmUtilities.IsConnected and returns null or an empty list, with an
 * info log, when the manager is not connected. In GetByCompanyCode and GetById that check sits
 * inside the try, so an exception from the check is logged rather than thrown; the other methods
 * run it outside the try. Query exceptions are logged through ILoggingService and replaced by null
 * or an empty list. The search DTO supports both numeric or text fields and nullable flags.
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
    public class WorkOrderStatusService : IPersistenceService<WorkOrderStatus>
    {
        /// <summary>
        /// No fields are held, so Dispose is empty.
        /// </summary>
        public void Dispose() { }

        public EntityList<WorkOrderStatus> GetByCompanyCode(
            PersistenceManager manager,
            long companyCode,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            try
            {
                // Because this check is inside the try, an exception from IsConnected is logged
                // and the method still returns an empty list.
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<WorkOrderStatus>();
                }

                // A second test reads manager.IsConnected directly; if it is false, control skips
                // to the empty list at the end.
                if (manager.IsConnected)
                {
                    // Calls GetEntities with only the strategy and no query, so the result is
                    // whatever that overload returns for the WorkOrderStatus type.
                    return manager.GetEntities<WorkOrderStatus>(strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<WorkOrderStatus>();
        }

        public EntityList<WorkOrderStatus> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // This is the result for a disconnected manager, a DTO of another type, or a caught
            // exception.
            EntityList<WorkOrderStatus> entities = new EntityList<WorkOrderStatus>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // A null or differently typed searchParams returns the empty list without any log
                // entry.
                if (searchParams is WorkOrderStatusSearchDTO)
                {
                    try
                    {
                        int EntityColumnsFound = 0;
                        WorkOrderStatusSearchDTO SearchFields = searchParams as WorkOrderStatusSearchDTO;
                        var query = new RdbQuery(typeof(WorkOrderStatus));

                        // Id filters only when above zero, and StatusName only when it holds
                        // non-whitespace text; otherwise no clause is added for that field.
                        if (SearchFields.Id > 0)
                        {
                            query.AddClause(WorkOrderStatusDataRow.IdEntityColumn, EntityQueryOp.EQ, SearchFields.Id);
                            EntityColumnsFound++;
                        }

                        if (!string.IsNullOrWhiteSpace(SearchFields.StatusName))
                        {
                            query.AddClause(WorkOrderStatusDataRow.StatusNameEntityColumn, EntityQueryOp.EQ, SearchFields.StatusName);
                            EntityColumnsFound++;
                        }

                        // Inactive and IsFactory are nullable, so false is a real filter: Inactive
                        // = false adds "Inactive EQ false", while null adds nothing. With no
                        // fields set, the query has no clause.
                        if (SearchFields.Inactive.HasValue)
                        {
                            query.AddClause(WorkOrderStatusDataRow.InactiveEntityColumn, EntityQueryOp.EQ, SearchFields.Inactive);
                            EntityColumnsFound++;
                        }

                        if (SearchFields.IsFactory.HasValue)
                        {
                            query.AddClause(WorkOrderStatusDataRow.IsFactoryEntityColumn, EntityQueryOp.EQ, SearchFields.IsFactory);
                            EntityColumnsFound++;
                        }

                        // Uses the same GetEntities helper call that ToEntityList makes.
                        return PmUtilities.GetEntities<WorkOrderStatus>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // Logs the error and falls through to the final return of the empty list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entities;
        }

        /// <summary>
        /// Runs a caller-built query; here the connection check is outside the try, so an exception
        /// from it reaches the caller.
        /// </summary>
        public EntityList<WorkOrderStatus> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<WorkOrderStatus> entities = new EntityList<WorkOrderStatus>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                return PmUtilities.GetEntities<WorkOrderStatus>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return entities;
            }
        }

        public WorkOrderStatus GetById(
            PersistenceManager manager,
            long Id,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // The connection checks and the query share one try, so any exception among them is
            // logged and the method ends at the final return of null.
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                // If manager.IsConnected is false even after PmUtilities.IsConnected passed, no
                // query runs and null is returned.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(WorkOrderStatus));
                    query.AddClause(WorkOrderStatusDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<WorkOrderStatus>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        public EntityList<WorkOrderStatus> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery paged,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<WorkOrderStatus> entities = new EntityList<WorkOrderStatus>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // Passes the paged query, named paged here, to PmUtilities.GetPages with
                // int.MaxValue as its last argument; errors yield the empty list.
                return PmUtilities.GetPages<WorkOrderStatus>(manager, paged, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return entities;
            }
        }
    }
}
