/*
 * Reads till adjustment rows from the viewTillAdjusts view through an IdeaBlade
 * PersistenceManager. SearchBy turns a viewTillAdjustSearchDTO into an RdbQuery with a company
 * filter that is always added, plus optional id and date filters. ToEntityList and
 * ToEntityListPaged run queries the caller built, and GetById returns null. Failures are logged
 * and become an empty list instead of an exception, so callers cannot tell an error from a search
 * with no matches.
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
    /// Has no fields, so each call depends only on its own arguments.
    /// </summary>
    public class viewTillAdjustService : IPersistenceService<viewTillAdjusts>
    {
        /// <summary>
        /// Empty because the service owns nothing; the manager is passed in on each call and is not
        /// released here.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// A null here means no lookup was made. In the other services' GetById, null instead
        /// follows a failed connection check or query.
        /// </summary>
        public viewTillAdjusts GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Get a list of till adjustment records
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="searchParams"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public EntityList<viewTillAdjusts> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Returned unchanged on every path that does not reach a query, so those paths give an
            // empty list rather than null.
            EntityList<viewTillAdjusts> returnEntities = new EntityList<viewTillAdjusts>();

            #region check the persistence manager
            // Reads IsConnected directly from the manager instead of calling
            // PmUtilities.IsConnected as the other methods do, and this runs before any try block.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnEntities;
            }
            #endregion

            #region add the query clauses
            try
            {
                // A null searchParams, or a DTO of another type, fails this test and falls through
                // to the empty list with nothing logged.
                if (searchParams is viewTillAdjustSearchDTO)
                {

                    try
                    {
                        var searchParametersTyped = searchParams as viewTillAdjustSearchDTO;
                        RdbQuery query = new RdbQuery(typeof(viewTillAdjusts));
                        // Added whatever CompanyCode holds, so every search is limited to one
                        // company code.
                        query.AddClause(viewTillAdjusts.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchParametersTyped.CompanyCode);

                        // Ids of zero or below mean no filter. For example, InvGroupId 0 with
                        // EmployeeId 7 filters on employee only.
                        if (searchParametersTyped.InvGroupId > 0)
                            query.AddClause(viewTillAdjusts.InvGroupIdEntityColumn, EntityQueryOp.EQ, searchParametersTyped.InvGroupId);

                        if (searchParametersTyped.WorkstationId > 0)
                            query.AddClause(viewTillAdjusts.WorkstationIdEntityColumn, EntityQueryOp.EQ, searchParametersTyped.WorkstationId);

                        if (searchParametersTyped.EmployeeId > 0)
                            query.AddClause(viewTillAdjusts.EmployeeIdEntityColumn, EntityQueryOp.EQ, searchParametersTyped.EmployeeId);

                        if (searchParametersTyped.ApprovedById > 0)
                            query.AddClause(viewTillAdjusts.ApprovedByIdEntityColumn, EntityQueryOp.EQ, searchParametersTyped.ApprovedById);

                        // Date range filtering
                        if (searchParametersTyped.StartDate.HasValue)
                            query.AddClause(viewTillAdjusts.TimeStampEntityColumn, EntityQueryOp.GE, searchParametersTyped.StartDate.Value);

                        // Both bounds are inclusive (GE and LE). With only StartDate set the range
                        // is open-ended, and an EndDate earlier than StartDate leaves no row that
                        // can match.
                        if (searchParametersTyped.EndDate.HasValue)
                            query.AddClause(viewTillAdjusts.TimeStampEntityColumn, EntityQueryOp.LE, searchParametersTyped.EndDate.Value);

                        return PmUtilities.GetEntities<viewTillAdjusts>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Logged, then control falls to the final return, so the caller gets the
                        // empty list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            #endregion

            return returnEntities;
        }

        public EntityList<viewTillAdjusts> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Unlike SearchBy, the connection test goes through PmUtilities.IsConnected, which
            // also receives the logger and logging level.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewTillAdjusts>();
            }
            try
            {
                return PmUtilities.GetEntities<viewTillAdjusts>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewTillAdjusts>();
        }

        public EntityList<viewTillAdjusts> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewTillAdjusts>();
            }
            try
            {
                // No paging values are set here; the PagedRdbQuery is handed to
                // PmUtilities.GetPages as the caller built it.
                return PmUtilities.GetPages<viewTillAdjusts>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // A new empty list on failure, the same result as the not-connected path.
            return new EntityList<viewTillAdjusts>();
        }
    }
}
