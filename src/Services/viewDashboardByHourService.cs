/*
 * Reads rows of the viewDashboardByHour view through a PersistenceManager for callers that use the
 * IPersistenceService contract. Each public query method first checks the connection with
 * PmUtilities.IsConnected and, when that check fails, logs and returns null or an empty list
 * without querying. Queries are built as RdbQuery clauses and run either directly on the manager
 * or through PmUtilities.GetEntities or GetPages. Exceptions thrown while querying are caught and
 * logged, so a failed query reaches the caller as null or an empty list.
 */
using System;
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Utilities;
using EntityServices.DTO;

namespace EntityServices.Services
{
    public class viewDashboardByHourService : IPersistenceService<viewDashboardByHour>
    {
        /// <summary>
        /// The class keeps no fields, so there is nothing to release.
        /// </summary>
        public void Dispose ()
        {
        }

        /// <summary>
        /// Matches Id against the view's MinId column and returns the single entity the manager
        /// finds for that clause, or null when the manager is disconnected or the query throws.
        /// </summary>
        public viewDashboardByHour GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(viewDashboardByHour));
                query.AddClause(viewDashboardByHourDataRow.MinIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewDashboardByHour>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached only after an exception has been logged.
            return null;
        }

        /// <summary>
        /// Returns the empty list, without logging, when searchParams is null or not a
        /// viewDashboardByHourSearchDTO; otherwise each criterion that is set adds one equality
        /// clause.
        /// </summary>
        public EntityList<viewDashboardByHour> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<viewDashboardByHour>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            if (searchParams is viewDashboardByHourSearchDTO)
            {
                try
                {
                    var query = new RdbQuery(typeof(viewDashboardByHour));
                    // Always added, so even with no other criteria, rows whose MinId is not above
                    // zero are left out of the result.
                    query.AddClause(viewDashboardByHourDataRow.MinIdEntityColumn, EntityQueryOp.GT, 0);
                    
                    var parameters = searchParams as viewDashboardByHourSearchDTO;
                    
                    // A zero or negative InvGroupId means no group filter.
                    if (parameters.InvGroupId > 0)
                    {
                        query.AddClause(viewDashboardByHourDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, parameters.InvGroupId);
                    }
                    
                    if (parameters.SaleDate.HasValue)
                    {
                        // The date is sent as a yyyy-MM-dd string, so any time of day on SaleDate
                        // is dropped and every time on the same calendar day produces the same
                        // clause.
                        query.AddClause(viewDashboardByHourDataRow.SaleDateEntityColumn, EntityQueryOp.EQ, parameters.SaleDate.Value.ToString("yyyy-MM-dd"));
                    }

                    return PmUtilities.GetEntities<viewDashboardByHour>(manager, query, strategy, 1);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
            }
            return entities;
        }

        public EntityList<viewDashboardByHour> ToEntityList(PersistenceManager manager, ILoggingService logger,
            RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<viewDashboardByHour>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            
            try
            {
                // Runs the caller's query as given; no clause is added here.
                return PmUtilities.GetEntities<viewDashboardByHour>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            
            return entities;
        }
        
        public EntityList<viewDashboardByHour> ToEntityListPaged(PersistenceManager manager, ILoggingService logger,
            PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<viewDashboardByHour>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            
            try
            {
                // Hands paging to PmUtilities.GetPages with int.MaxValue as its last argument; an
                // exception here yields the empty list created above.
                return PmUtilities.GetPages<viewDashboardByHour>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            
            return entities;
        }
    }
}
