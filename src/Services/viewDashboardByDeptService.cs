/*
 * Reads viewDashboardByDept rows through a PersistenceManager: one row by its MinId value, rows
 * from a search DTO that can filter on inventory group and date, or rows from a query the caller
 * supplies. Each query method first checks PmUtilities.IsConnected; if that fails, it logs a
 * message and returns null or an empty list. Query exceptions are logged and replaced by that same
 * null or empty result. The class has no fields, so calls share no state and need no particular
 * order.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;

namespace EntityServices.Services
{
    public class viewDashboardByDeptService : IPersistenceService<viewDashboardByDept>
    {
        #region Creation
        #region Destructor

        /// <summary>
        /// Dispose is empty because the class holds no fields to release.
        /// </summary>
        public void Dispose()
        {
            // Destruct
        }

        #endregion Destructor
        #endregion Creation
        #region Core Persistence

        /// <summary>
        /// Finds the row whose MinId column equals Id. Null comes back when the manager is
        /// disconnected or the query throws.
        /// </summary>
        public viewDashboardByDept? GetById(
            PersistenceManager manager,
            Int64 Id,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewDashboardByDept));
                query.AddClause(viewDashboardByDeptDataRow.MinIdEntityColumn, EntityQueryOp.EQ, Id);
                var result = manager.GetEntity<viewDashboardByDept>(query, strategy);
                return result;
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
                return null;
            }
        }

        /// <summary>
        /// Only a viewDashboardByDeptSearchDTO produces a query. A null or differently typed
        /// searchParams returns the empty list.
        /// </summary>
        public EntityList<viewDashboardByDept> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<viewDashboardByDept> result = new EntityList<viewDashboardByDept>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                if (searchParams is viewDashboardByDeptSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewDashboardByDept));
                        viewDashboardByDeptSearchDTO dto = searchParams as viewDashboardByDeptSearchDTO;
                        // An InvGroupId of zero or less means no group filter, so only positive
                        // ids narrow the rows.
                        if (dto.InvGroupId > 0)
                        {
                            query.AddClause(viewDashboardByDeptDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                        }
                        // A null SaleDate leaves the end date unfiltered.
                        if (dto.SaleDate != null)
                        {
                            // The date is passed as a string holding only year, month and day, so
                            // any time of day on SaleDate is dropped before the comparison with
                            // the end date column.
                            query.AddClause(viewDashboardByDeptDataRow.EndDateEntityColumn, EntityQueryOp.EQ, dto.SaleDate?.ToString("yyyy-MM-dd"));
                        }
                        return PmUtilities.GetEntities<viewDashboardByDept>(manager, query, strategy); ;
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged, and the method then returns the empty list
                        // below.
                        logger.LogException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return result;
        }

        #endregion Core Persistence

        #region ViewModel Support Methods

        /// <summary>
        /// Runs the caller's query without adding clauses, returning an empty list on disconnect or
        /// failure.
        /// </summary>
        public EntityList<viewDashboardByDept> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var result = new EntityList<viewDashboardByDept>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                return PmUtilities.GetEntities<viewDashboardByDept>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return result;
        }

        /// <summary>
        /// Pages through the query via GetPages with int.MaxValue as the page count argument.
        /// </summary>
        public EntityList<viewDashboardByDept> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var result = new EntityList<viewDashboardByDept>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                return PmUtilities.GetPages<viewDashboardByDept>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex);
            }
            return result;
        }

        #endregion ViewModel Support Methods
    }
}
