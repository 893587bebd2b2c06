using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Provides data access helpers for <see cref="viewXOutWorkOrderDeposits"/> using IdeaBlade Persistence.
    /// </summary>
    public partial class viewXOutWorkOrderDepositService : IPersistenceService<viewXOutWorkOrderDeposits>
    {
        /// <summary>
        /// Disposes the service instance.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Retrieves all <see cref="viewXOutWorkOrderDeposits"/> for a specific company.
        /// </summary>
        /// <param name="manager">The active <see cref="PersistenceManager"/>.</param>
        /// <param name="companyCode">The company code to filter by.</param>
        /// <param name="logger">Logger service for error and info logging.</param>
        /// <param name="strategy">Query strategy (caching/fetch behavior).</param>
        /// <param name="loggingLevel">Logging verbosity.</param>
        /// <returns>
        /// An <see cref="EntityList{TEntity}"/> of materialized entities; empty on error.
        /// </returns>
        public EntityList<viewXOutWorkOrderDeposits> GetByCompanyCode(
            PersistenceManager manager,
            long companyCode,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // Both the connection check and the query run inside the try, so a null manager is
            // logged and gives an empty list. A disconnected manager gives an empty list with no
            // log entry.
            try
            {
                if (manager.IsConnected)
                {
                    var rdb = new RdbQuery(typeof(viewXOutWorkOrderDeposits));
                    // The companyCode filter is always applied here, even at zero. SearchBy, by
                    // contrast, drops the company filter for values of 0 or below.
                    rdb.AddClause(viewXOutWorkOrderDepositsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<viewXOutWorkOrderDeposits>(manager, rdb, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<viewXOutWorkOrderDeposits>();
        }

        /// <summary>
        /// Searches for <see cref="viewXOutWorkOrderDeposits"/> records based on provided search criteria (DTO).
        /// </summary>
        /// <param name="manager">The active <see cref="PersistenceManager"/>.</param>
        /// <param name="searchParams">The search DTO. Expected to be <see cref="viewXOutWorkOrderDepositsSearchDTO"/>.</param>
        /// <param name="logger">Logger service for error and info logging.</param>
        /// <param name="strategy">Query strategy (caching/fetch behavior).</param>
        /// <param name="loggingLevel">Logging verbosity.</param>
        /// <returns>
        /// An <see cref="EntityList{TEntity}"/> containing matching records, or an empty list if no matches or on error.
        /// </returns>
        /// <remarks>
        /// Filters applied:
        /// <list type="bullet">
        /// <item><description><c>CompanyCode</c> (equality, if &gt; 0).</description></item>
        /// <item><description><c>TenderTimeStamp</c> range via <c>StartDate</c> and/or <c>EndDate</c> (inclusive).</description></item>
        /// <item><description><c>InvGroupId</c> (equality, if &gt; 0).</description></item>
        /// </list>
        /// </remarks>
        public EntityList<viewXOutWorkOrderDeposits> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var viewXOutWorkOrderDeposits = new EntityList<viewXOutWorkOrderDeposits>();

            // This check is outside the try, so a null manager throws to the caller instead of
            // being logged.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewXOutWorkOrderDeposits;
            }

            try
            {
                // Any other DTO type, or null, returns the empty list without logging.
                if (searchParams is viewXOutWorkOrderDepositsSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewXOutWorkOrderDeposits));
                        var sp = searchParams as viewXOutWorkOrderDepositsSearchDTO;

                        // Every filter is optional. A DTO with CompanyCode and InvGroupId at 0 and
                        // no dates adds no clauses and returns every row of the view.
                        if (sp.CompanyCode > 0)
                        {
                            query.AddClause(viewXOutWorkOrderDepositsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, sp.CompanyCode);
                        }

                        if (sp.StartDate.HasValue)
                        {
                            // GE and LE make both ends inclusive. Because the comparison is
                            // against a timestamp, an EndDate holding only a date part (midnight)
                            // excludes tenders later that same day.
                            query.AddClause(viewXOutWorkOrderDepositsDataRow.TenderTimeStampEntityColumn, EntityQueryOp.GE, sp.StartDate);
                        }

                        if (sp.EndDate.HasValue)
                        {
                            query.AddClause(viewXOutWorkOrderDepositsDataRow.TenderTimeStampEntityColumn, EntityQueryOp.LE, sp.EndDate);
                        }

                        if (sp.InvGroupId > 0)
                        {
                            query.AddClause(viewXOutWorkOrderDepositsDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, sp.InvGroupId);
                        }

                        // Execute the query and return results.
                        return PmUtilities.GetEntities<viewXOutWorkOrderDeposits>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                        // Fall through to return empty list
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                // Fall through to return empty list
            }

            return viewXOutWorkOrderDeposits;
        }

        /// <summary>
        /// Retrieves <see cref="viewXOutWorkOrderDeposits"/> rows for a date window and optional workstation filter.
        /// </summary>
        /// <param name="manager">The active <see cref="PersistenceManager"/>.</param>
        /// <param name="dateStart">Inclusive start timestamp.</param>
        /// <param name="dateEnd">Inclusive end timestamp.</param>
        /// <param name="workstationsIds">List of workstation Ids to filter by (if any).</param>
        /// <param name="logger">Logger service for error and info logging.</param>
        /// <param name="strategy">Query strategy (caching/fetch behavior).</param>
        /// <param name="loggingLevel">Logging verbosity.</param>
        /// <returns>
        /// An <see cref="EntityList{TEntity}"/> for the selected range; empty on error.
        /// </returns>
        public EntityList<viewXOutWorkOrderDeposits> GetByDateRangeFilterByWorkstation(
            PersistenceManager manager,
            string dateStart,
            string dateEnd,
            List<long> workstationsIds,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    var rdb = new RdbQuery(typeof(viewXOutWorkOrderDeposits));

                    // The bounds are passed as strings, so their conversion and comparison against
                    // TenderTimeStamp is left to the query layer. Both ends are inclusive.
                    rdb.AddClause(viewXOutWorkOrderDepositsDataRow.TenderTimeStampEntityColumn, EntityQueryOp.GE, dateStart);
                    rdb.AddClause(viewXOutWorkOrderDepositsDataRow.TenderTimeStampEntityColumn, EntityQueryOp.LE, dateEnd);

                    // An empty list adds no workstation clause, so every workstation in the window
                    // is returned. A null list makes Count() throw, which is logged and gives an
                    // empty result.
                    if (workstationsIds.Count() > 0)
                    {
                        // The whole list is passed as the In operand, so each Id in it matches one
                        // workstation.
                        rdb.AddClause(viewXOutWorkOrderDepositsDataRow.WorkstationIdEntityColumn, EntityQueryOp.In, workstationsIds);
                    }

                    return PmUtilities.GetEntities<viewXOutWorkOrderDeposits>(manager, rdb, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<viewXOutWorkOrderDeposits>();
        }

        /// <summary>
        /// Executes a non-paged <see cref="RdbQuery"/> and returns the full <see cref="EntityList{TEntity}"/>.
        /// </summary>
        /// <param name="manager">The active <see cref="PersistenceManager"/>.</param>
        /// <param name="logger">Logger service for error and info logging.</param>
        /// <param name="query">The <see cref="RdbQuery"/> to execute.</param>
        /// <param name="strategy">Query strategy (caching/fetch behavior).</param>
        /// <param name="loggingLevel">Logging verbosity.</param>
        /// <returns>
        /// An <see cref="EntityList{TEntity}"/> containing all matching records; empty list on error.
        /// </returns>
        public EntityList<viewXOutWorkOrderDeposits> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var viewXOutWorkOrderDeposits = new EntityList<viewXOutWorkOrderDeposits>();

            // There is no connection check here. Any exception from GetEntities is logged and the
            // empty list is returned instead.
            try
            {
                return PmUtilities.GetEntities<viewXOutWorkOrderDeposits>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return viewXOutWorkOrderDeposits;
        }

        public viewXOutWorkOrderDeposits GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        public EntityList<viewXOutWorkOrderDeposits> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewXOutWorkOrderDeposits>();
            }
            try
            {
                return PmUtilities.GetPages<viewXOutWorkOrderDeposits>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewXOutWorkOrderDeposits>();
        }
    }
}
