using System;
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
    /// Provides data operations for <see cref="viewWorkstationSalesByDate"/> entities
    /// using IdeaBlade Persistence. Supports searching by DTO filters.
    /// </summary>
    public partial class viewWorkstationSalesByDateService : IPersistenceService<viewWorkstationSalesByDate>
    {
        /// <summary>
        /// Disposes the service instance.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Searches for <see cref="viewWorkstationSalesByDate"/> based on provided search criteria (DTO).
        /// </summary>
        /// <param name="manager">The active <see cref="PersistenceManager"/>.</param>
        /// <param name="searchParams">
        /// The search DTO. Expected to be <see cref="viewProductSalesByDateSearchDTO"/> for this service.
        /// </param>
        /// <param name="logger">Logger service for error and info logging.</param>
        /// <param name="strategy">Query strategy to control fetch and caching behavior.</param>
        /// <param name="loggingLevel">Level of logging to use for all log operations.</param>
        /// <returns>
        /// An <see cref="EntityList{TEntity}"/> containing matching records, or an empty list if no matches or on error.
        /// </returns>
        /// <remarks>
        /// Filters applied:
        /// <list type="bullet">
        /// <item><description>Company code (required, equality match).</description></item>
        /// <item><description>Optional InvGroupId (equality match when &gt; 0).</description></item>
        /// <item><description>Optional StartDate / EndDate window on the row's date column.</description></item>
        /// </list>
        /// </remarks>
        public EntityList<viewWorkstationSalesByDate> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Returned on every path that does not reach the query, so callers get an empty list
            // rather than null.
            var viewProductSalesByDate = new EntityList<viewWorkstationSalesByDate>();

            // This check sits outside the try, so a null manager throws to the caller instead of
            // being logged and returning an empty list.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewProductSalesByDate;
            }

            try
            {
                // The accepted DTO type is viewProductSalesByDateSearchDTO. Any other type, or
                // null, returns the empty list without logging.
                if (searchParams is viewProductSalesByDateSearchDTO)
                {
                    try
                    {
                        var pm = searchParams as viewProductSalesByDateSearchDTO;
                        // The company clause is always added, so a default CompanyCode filters on
                        // that value rather than matching every company.
                        var query = new RdbQuery(typeof(viewWorkstationSalesByDate));

                        // Required/primary filter: Company filtering
                        query.AddClause(viewWorkstationSalesByDateDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, pm.CompanyCode);

                        // Optional filter: InvGroupId (must be greater than 0)
                        if (pm.InvGroupId > 0)
                        {
                            // An InvGroupId of zero or below adds no clause, so it acts as "all
                            // inventory groups".
                            query.AddClause(viewWorkstationSalesByDateDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, pm.InvGroupId);
                        }

                        // Optional filters: Lower/Upper Date buckets (inclusive)
                        if (pm.StartDate.HasValue)
                        {
                            // A missing StartDate or EndDate leaves that side of the window open.
                            // With both absent, every date for the company is returned.
                            query.AddClause(viewWorkstationSalesByDateDataRow.EndDateEntityColumn, EntityQueryOp.GE, pm.StartDate);
                        }

                        if (pm.EndDate.HasValue)
                        {
                            query.AddClause(viewWorkstationSalesByDateDataRow.EndDateEntityColumn, EntityQueryOp.LE, pm.EndDate);
                        }

                        // ***
                        // * Execute the query
                        return PmUtilities.GetEntities<viewWorkstationSalesByDate>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                        // Intentionally no rethrow; we fall through and return empty list.
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                // Intentionally no rethrow; we fall through and return empty list.
            }

            return viewProductSalesByDate;
        }

        public viewWorkstationSalesByDate GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        public EntityList<viewWorkstationSalesByDate> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewWorkstationSalesByDate>();
            }
            try
            {
                return PmUtilities.GetEntities<viewWorkstationSalesByDate>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewWorkstationSalesByDate>();
        }

        public EntityList<viewWorkstationSalesByDate> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewWorkstationSalesByDate>();
            }
            try
            {
                return PmUtilities.GetPages<viewWorkstationSalesByDate>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewWorkstationSalesByDate>();
        }
    }
}
