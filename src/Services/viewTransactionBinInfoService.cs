/*
 * Reads transaction bin information rows from the viewTransactionBinInfo view through an IdeaBlade
 * PersistenceManager. GetById fetches one row by its PkId column. SearchBy filters by transaction
 * when the DTO gives a TransactionId, and ToEntityList and ToEntityListPaged run caller-built
 * queries. Each method checks the connection with PmUtilities.IsConnected first and logs
 * exceptions instead of throwing, so failures show up as null or an empty list. No state is shared
 * between calls.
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
    /// Has no fields; the manager, logger, strategy and logging level arrive with every call.
    /// </summary>
    public class viewTransactionBinInfoService : IPersistenceService<viewTransactionBinInfo>
    {
        /// <summary>
        /// Nothing to release; the manager passed into each method is left untouched here.
        /// </summary>
        public void Dispose()
        {
        }

        public viewTransactionBinInfo GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            #region check the persistence manager
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            #endregion

            #region add the query clauses
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewTransactionBinInfo));
                // The Id argument is compared with PkId, so callers must pass that key, not a
                // TransactionId.
                query.AddClause(viewTransactionBinInfo.PkIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewTransactionBinInfo>(query, strategy);
            }
            catch (Exception ex)
            {
                // Only logged; the null return below is the caller's sole sign of the failure.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
            #endregion
        }

        /// <summary>
        /// Get a list of TransactionBinInfo records
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="searchParams"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public EntityList<viewTransactionBinInfo> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransactionBinInfo> returnEntities = new EntityList<viewTransactionBinInfo>();

            #region check the persistence manager
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnEntities;
            }
            #endregion

            #region add the query clauses
            try
            {
                // Null, or a DTO of another type, fails this check and returns the empty list with
                // nothing logged.
                if (searchParams is viewTransactionBinInfoSearchDTO)
                {

                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewTransactionBinInfo));
                        var searchParametersTyped = searchParams as viewTransactionBinInfoSearchDTO;
                        // TransactionId is the only filter. A value of 0 or below adds no clause,
                        // so the query is unfiltered over the whole view. A value of 1001 limits
                        // the result to rows for that transaction.
                        if (searchParametersTyped.TransactionId > 0L)
                        {
                            query.AddClause(viewTransactionBinInfo.TransactionIdEntityColumn, EntityQueryOp.EQ, searchParametersTyped.TransactionId);
                        }

                        return PmUtilities.GetEntities<viewTransactionBinInfo>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Logged, then execution reaches the final return and yields the empty
                        // list.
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

        public EntityList<viewTransactionBinInfo> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Remains the result if the connection check fails or GetEntities throws, so those
            // paths return an empty list rather than null.
            EntityList<viewTransactionBinInfo> returnEntities = new EntityList<viewTransactionBinInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnEntities;
            }

            try
            {
                returnEntities = PmUtilities.GetEntities<viewTransactionBinInfo>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnEntities;
        }

        public EntityList<viewTransactionBinInfo> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransactionBinInfo> returnEntities = new EntityList<viewTransactionBinInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnEntities;
            }

            try
            {
                // Paging values are not touched here; the PagedRdbQuery goes to
                // PmUtilities.GetPages as the caller built it.
                returnEntities = PmUtilities.GetPages<viewTransactionBinInfo>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // Logged only; returnEntities still holds the empty list from the top of the
                // method.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnEntities;
        }
    }
}
