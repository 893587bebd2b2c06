/*
 * Reads rows of the viewWorkOrderLite view for the IPersistenceService contract, scopes list
 * lookups by company code, and keeps no state between calls. Each method builds or receives an
 * RdbQuery, adds equality clauses on CompanyCode or WorkOrderId, and runs it through PmUtilities
 * or the PersistenceManager with the caller's QueryStrategy. Exceptions raised while querying are
 * logged through the supplied ILoggingService and replaced by an empty EntityList, or by null in
 * GetById, so query errors never reach callers as exceptions from these calls.
 */
using System;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Service layer for viewWorkOrderLite reader (read-only entity).
    /// </summary>
    public class viewWorkOrderLiteService : IPersistenceService<viewWorkOrderLite>
    {
        public void Dispose()
        {
            // dispose resources if needed
        }

        /// <summary>
        /// Returns only rows whose CompanyCode equals companyCode. A disconnected manager or a
        /// thrown query gives an empty list, never null.
        /// </summary>
        public EntityList<viewWorkOrderLite> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewWorkOrderLite));
                    query.AddClause(viewWorkOrderLiteDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<viewWorkOrderLite>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewWorkOrderLite>();
        }

        /// <summary>
        /// Matches id against the WorkOrderId column. It returns null when the manager is
        /// disconnected or the query throws.
        /// </summary>
        public viewWorkOrderLite GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewWorkOrderLite));
                    query.AddClause(viewWorkOrderLiteDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, id);
                    return manager.GetEntity<viewWorkOrderLite>(query, strategy);

                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Only a WorkOrderSearchDTO is understood here. Other types or null return the empty list
        /// without logging, whereas a disconnected manager is logged at info level before the same
        /// empty list is returned.
        /// </summary>
        public EntityList<viewWorkOrderLite> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWorkOrderLite> viewWorkOrderLite_list = new EntityList<viewWorkOrderLite>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewWorkOrderLite_list;
            }

            try
            {
                if (searchParams is DTO.WorkOrderSearchDTO)
                {
                    // An exception in this inner block is logged here, and control falls through
                    // to the final return of the empty list.
                    try
                    {
                        int i = 0;
                        var WorkOrderSearchDTO = searchParams as DTO.WorkOrderSearchDTO;
                        RdbQuery viewWorkOrderLiteQuery = new RdbQuery(typeof(viewWorkOrderLite));
                        // The company clause is added every time, even when CompanyCode is 0, so
                        // each search is tied to a single company value.
                        viewWorkOrderLiteQuery.AddClause(viewWorkOrderLiteDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, WorkOrderSearchDTO.CompanyCode);

                        // An Id of 0 leaves the work order unfiltered. For example, CompanyCode 7
                        // with Id 0 returns every row for company 7, while Id 42 also requires
                        // WorkOrderId 42.
                        if (WorkOrderSearchDTO.Id != 0)
                        {
                            viewWorkOrderLiteQuery.AddClause(viewWorkOrderLiteDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, WorkOrderSearchDTO.Id); i++;
                        }

                        return PmUtilities.GetEntities<viewWorkOrderLite>(manager, viewWorkOrderLiteQuery, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return viewWorkOrderLite_list;
        }

        /// <summary>
        /// Runs the caller's query without checking the connection. On failure it logs the
        /// exception and returns the empty list created up front.
        /// </summary>
        public EntityList<viewWorkOrderLite> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWorkOrderLite> viewWorkOrderLite_list = new EntityList<viewWorkOrderLite>();
            try
            {
                viewWorkOrderLite_list = PmUtilities.GetEntities<viewWorkOrderLite>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return viewWorkOrderLite_list;
        }

        /// <summary>
        /// Follows the same pattern as ToEntityList, but fetches through PmUtilities.GetPages using
        /// the caller's PagedRdbQuery.
        /// </summary>
        public EntityList<viewWorkOrderLite> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery paged, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWorkOrderLite> viewWorkOrderLite_list = new EntityList<viewWorkOrderLite>();
            try
            {
                viewWorkOrderLite_list = PmUtilities.GetPages<viewWorkOrderLite>(manager, paged, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return viewWorkOrderLite_list;
        }
    }
}
