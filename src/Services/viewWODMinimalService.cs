/*
 * Reads rows of the viewWODMinimal view through an IdeaBlade PersistenceManager for the
 * IPersistenceService contract, and keeps no state of its own between calls. Each lookup builds an
 * RdbQuery over the view, adds equality clauses taken from its arguments, and runs it through
 * PmUtilities or the manager with the caller's QueryStrategy. Exceptions raised while querying are
 * written to the supplied logger and replaced by an empty EntityList, or by null in GetById.
 * ToEntityList and ToEntityListPaged instead run a query the caller has already built.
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
    /// Service layer for viewWODMinimal reader (read-only entity).
    /// </summary>
    public class viewWODMinimalService : IPersistenceService<viewWODMinimal>
    {
        public void Dispose()
        {
            // dispose resources if needed
        }

        /// <summary>
        /// Returns an empty list, not null, both when the manager is disconnected and when the
        /// query throws, so callers cannot tell those cases from an empty view by the result alone.
        /// </summary>
        public EntityList<viewWODMinimal> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewWODMinimal));
                    // No CompanyCode in this view; the query is not filtered
                    return PmUtilities.GetEntities<viewWODMinimal>(manager, query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewWODMinimal>();
        }

        /// <summary>
        /// Looks up a single row whose WorkOrderId column equals id. It returns null when the
        /// manager is disconnected or the query throws, so callers must check for null before use.
        /// </summary>
        public viewWODMinimal GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewWODMinimal));
                    query.AddClause(viewWODMinimalDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, id);
                    return manager.GetEntity<viewWODMinimal>(query, strategy);

                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Only a viewWODMinimalSearchDTO is understood here. Any other searchParams type,
        /// including null, returns the empty list with no log entry. A disconnected manager is
        /// logged at info level and also gives the empty list.
        /// </summary>
        public EntityList<viewWODMinimal> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWODMinimal> viewWODMinimal_list = new EntityList<viewWODMinimal>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewWODMinimal_list;
            }

            try
            {
                if (searchParams is DTO.viewWODMinimalSearchDTO)
                {
                    // An exception thrown in this inner block is logged here, and control falls
                    // through to the final return, so the caller gets the empty list rather than a
                    // partial result.
                    try
                    {
                        int i = 0;
                        var viewWODMinimalSearchDTO = searchParams as DTO.viewWODMinimalSearchDTO;
                        RdbQuery viewWODMinimalQuery = new RdbQuery(typeof(viewWODMinimal));

                        // A WorkOrderId of 0 means no id filter. For example, WorkOrderId 0
                        // together with a WorkOrderNum of "  " adds no clause at all, and the
                        // query runs unfiltered over the whole view.
                        if (viewWODMinimalSearchDTO.WorkOrderId != 0)
                        {
                            viewWODMinimalQuery.AddClause(viewWODMinimalDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, viewWODMinimalSearchDTO.WorkOrderId); i++;
                        }

                        // Null, empty or whitespace-only numbers are skipped. Any other value is
                        // compared with an equality clause, not a partial match.
                        if (!string.IsNullOrWhiteSpace(viewWODMinimalSearchDTO.WorkOrderNum))
                        {
                            viewWODMinimalQuery.AddClause(viewWODMinimalDataRow.WorkOrderNumEntityColumn, EntityQueryOp.EQ, viewWODMinimalSearchDTO.WorkOrderNum); i++;
                        }

                        return PmUtilities.GetEntities<viewWODMinimal>(manager, viewWODMinimalQuery, strategy);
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
            return viewWODMinimal_list;
        }

        /// <summary>
        /// Runs a caller-built query without checking the connection first. A failure is logged,
        /// and the empty list created up front is returned instead.
        /// </summary>
        public EntityList<viewWODMinimal> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWODMinimal> viewWODMinimal_list = new EntityList<viewWODMinimal>();
            try
            {
                viewWODMinimal_list = PmUtilities.GetEntities<viewWODMinimal>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return viewWODMinimal_list;
        }

        /// <summary>
        /// Follows the same pattern as ToEntityList, but fetches through PmUtilities.GetPages with
        /// the caller's PagedRdbQuery.
        /// </summary>
        public EntityList<viewWODMinimal> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery paged, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWODMinimal> viewWODMinimal_list = new EntityList<viewWODMinimal>();
            try
            {
                viewWODMinimal_list = PmUtilities.GetPages<viewWODMinimal>(manager, paged, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return viewWODMinimal_list;
        }
    }
}
