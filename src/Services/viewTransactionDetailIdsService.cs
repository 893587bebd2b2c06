/*
 * Reads rows of the viewTransactionDetailIds view through a PersistenceManager: by a single id, by
 * a search DTO, or by a query the caller built, either plain or paged. Every public read first
 * passes the manager through PmUtilities.IsConnected. When that check fails, the read logs a
 * notice and returns null or an empty list without querying. Failures inside a read are logged at
 * the given loggingLevel and turned into the same null or empty result. A caller therefore gets
 * the same value when nothing matched and when the read failed.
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
    public class viewTransactionDetailIdsService : IPersistenceService<viewTransactionDetailIds>
    {

        #region IDisposble
        public void Dispose()
        {

        }
        #endregion

        #region Get Records
        public viewTransactionDetailIds GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The connection check runs before the try block, so the catch below does not cover
            // it.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewTransactionDetailIds));

                // Filters the view on its Id column being equal to the Id argument.
                query.AddClause(viewTransactionDetailIdsDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewTransactionDetailIds>(query, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Accepts any IDataTransmissionObject but acts only on a
        /// viewTransactionDetailIdsSearchDTO. Any other type, or null (for which the is test is
        /// false), skips the query and returns the empty list.
        /// </summary>
        public EntityList<viewTransactionDetailIds> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewTransactionDetailIds>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                if (searchParams is viewTransactionDetailIdsSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewTransactionDetailIds));
                        var searchDTO = searchParams as viewTransactionDetailIdsSearchDTO;

                        // A TransactionId of zero or below adds no clause, so the query reaches
                        // GetEntities with no filter on the view at all.
                        if (searchDTO.TransactionId > 0)
                        {
                            query.AddClause(viewTransactionDetailIdsDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, searchDTO.TransactionId);
                        }

                        return PmUtilities.GetEntities<viewTransactionDetailIds>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // The inner catch logs and then falls through to the return of the empty
                        // list below. A failed query and an unmatched DTO type therefore give the
                        // same result.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return ret;
            }
        }

        /// <summary>
        /// Runs a query built by the caller unchanged; only the connection is checked here, not the
        /// query's type or clauses.
        /// </summary>
        public EntityList<viewTransactionDetailIds> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewTransactionDetailIds>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                return PmUtilities.GetEntities<viewTransactionDetailIds>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return ret;
            }
        }

        /// <summary>
        /// USE NUMBER PAGES
        /// </summary>
        public EntityList<viewTransactionDetailIds> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var ret = new EntityList<viewTransactionDetailIds>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return ret;
            }

            try
            {
                // Passes int.MaxValue as the last argument to GetPages, where the shipping detail
                // service's paged read passes no such argument.
                return PmUtilities.GetPages<viewTransactionDetailIds>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return ret;
            }
        }

        #endregion Get Records
    }
}
