/*
 * Reads rows of the viewProductLastSold entity through an IdeaBlade PersistenceManager. It can
 * fetch one row by its Id, a filtered list built from a viewProductLastSoldSearchDTO, or the
 * results of a query the caller built, either whole or paged. Every method first asks
 * PmUtilities.IsConnected; when that check fails, it logs an info message and returns null or an
 * empty list without querying. Exceptions are caught, passed to the ILoggingService, and turned
 * into the same null or empty result, so callers cannot tell a failure from a query that matched
 * nothing.
 */
using System;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using RT2_5.Models;
using RT2_5.Models.Interfaces;

using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class viewProductLastSoldService : IPersistenceService<viewProductLastSold>
    {
        /// <summary>
        /// Releases nothing, because the class keeps no state between calls.
        /// </summary>
        public void Dispose() { }

        public viewProductLastSold GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var rdbQuery = new RdbQuery(typeof(viewProductLastSold));
                // Matches on the view's own Id column, not on the ProductId column that SearchBy
                // filters on.
                rdbQuery.AddClause(viewProductLastSoldDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewProductLastSold>(rdbQuery, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            return null;
        }

        public EntityList<viewProductLastSold> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams
                                                 , ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created before the connection check so that every exit path returns an empty list
            // rather than null, whether the manager is disconnected, the DTO type does not match,
            // or an exception is caught.
            var tempObjs = new EntityList<viewProductLastSold>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return tempObjs;
            }

            try
            {
                // A null searchParams or a DTO of another type fails this test and falls through
                // to the empty list.
                if (searchParams is viewProductLastSoldSearchDTO)
                {
                    try
                    {
                        var rdbQuery = new RdbQuery(typeof(viewProductLastSold));

                        var docStatusSearchDTO = searchParams as viewProductLastSoldSearchDTO;
                        // Each filter is added only when it is set, so ids of zero or less and a
                        // null LastSold_GT are skipped. For example, ProductId 12, InvGroupId 0
                        // and a LastSold_GT date give two clauses: ProductId = 12, and LastSold
                        // strictly after that date. With nothing set, the query runs with no
                        // clause.
                        if (docStatusSearchDTO.ProductId > 0) rdbQuery.AddClause(viewProductLastSoldDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, docStatusSearchDTO.ProductId);
                        if (docStatusSearchDTO.InvGroupId > 0) rdbQuery.AddClause(viewProductLastSoldDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, docStatusSearchDTO.InvGroupId);
                        if (docStatusSearchDTO.LastSold_GT != null) rdbQuery.AddClause(viewProductLastSoldDataRow.LastSoldEntityColumn, EntityQueryOp.GT, docStatusSearchDTO.LastSold_GT);

                        return PmUtilities.GetEntities<viewProductLastSold>(manager, rdbQuery, strategy);
                    }
                    catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
                }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return tempObjs;
        }

        public EntityList<viewProductLastSold> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var tempObjs = new EntityList<viewProductLastSold>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return tempObjs;
            }

            try
            {
                // Runs the caller's query as given, adding no clauses of its own.
                return PmUtilities.GetEntities<viewProductLastSold>(manager, query, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return tempObjs;
        }

        public EntityList<viewProductLastSold> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var tempObjs = new EntityList<viewProductLastSold>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return tempObjs;
            }

            try
            {
                // Same as ToEntityList, except that the PagedRdbQuery goes to PmUtilities.GetPages
                // instead of GetEntities.
                return PmUtilities.GetPages<viewProductLastSold>(manager, query, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return tempObjs;
        }
    }
}
