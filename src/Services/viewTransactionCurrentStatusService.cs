/*
 * Reads current transaction status rows from the viewTransactionCurrentStatus view through an
 * IdeaBlade PersistenceManager. GetById and SearchBy both filter on the view's Id column, and
 * SearchBy can also match a TransactionStatus string. ToEntityList and ToEntityListPaged run
 * queries built by the caller. Every method checks the connection through PmUtilities.IsConnected
 * before querying, and exceptions are logged and replaced by null or an empty list. No state is
 * kept between calls.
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
    /// Keeps no fields, so calls do not depend on one another or on their order.
    /// </summary>
    public class viewTransactionCurrentStatusService : IPersistenceService<viewTransactionCurrentStatus>
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns null both when disconnected and when the query throws. The first case is logged
        /// as info and the second as an exception, so the log is the only way to tell them apart.
        /// </summary>
        public viewTransactionCurrentStatus GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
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
                RdbQuery query = new RdbQuery(typeof(viewTransactionCurrentStatus));
                // Uses the same IdEntityColumn that SearchBy filters when its DTO Id is positive.
                query.AddClause(viewTransactionCurrentStatus.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewTransactionCurrentStatus>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
            #endregion
        }

        /// <summary>
        /// Get a list of TransactionCurrentStatus records
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="searchParams"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public EntityList<viewTransactionCurrentStatus> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransactionCurrentStatus> returnEntities = new EntityList<viewTransactionCurrentStatus>();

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
                // Null, or any other DTO type, skips the query and returns the empty list, logging
                // nothing.
                if (searchParams is viewTransactionCurrentStatusSearchDTO)
                {

                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewTransactionCurrentStatus));
                        var searchParameterTyped = searchParams as viewTransactionCurrentStatusSearchDTO;
                        // Id counts only above zero, and TransactionStatus only when it has
                        // non-space characters. For example, Id 0 with TransactionStatus "Open"
                        // adds just the status clause. Leaving both unset sends the query with no
                        // clauses at all.
                        if (searchParameterTyped.Id > 0L)
                        {
                            query.AddClause(viewTransactionCurrentStatus.IdEntityColumn, EntityQueryOp.EQ, searchParameterTyped.Id);
                        }

                        if (!string.IsNullOrWhiteSpace(searchParameterTyped.TransactionStatus))
                        {
                            // Matched exactly as given; surrounding spaces in a non-blank status
                            // are not trimmed.
                            query.AddClause(viewTransactionCurrentStatus.TransactionStatusEntityColumn, EntityQueryOp.EQ, searchParameterTyped.TransactionStatus);
                        }

                        return PmUtilities.GetEntities<viewTransactionCurrentStatus>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Logged, then control falls to the final return of the empty list.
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

        public EntityList<viewTransactionCurrentStatus> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Left in place if the connection check fails or GetEntities throws, so those paths
            // yield an empty list, not null.
            EntityList<viewTransactionCurrentStatus> returnEntities = new EntityList<viewTransactionCurrentStatus>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnEntities;
            }

            try
            {
                returnEntities = PmUtilities.GetEntities<viewTransactionCurrentStatus>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnEntities;
        }

        public EntityList<viewTransactionCurrentStatus> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Mirrors ToEntityList but sends the PagedRdbQuery to PmUtilities.GetPages unchanged,
            // with no paging values set here.
            EntityList<viewTransactionCurrentStatus> returnEntities = new EntityList<viewTransactionCurrentStatus>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnEntities;
            }

            try
            {
                returnEntities = PmUtilities.GetPages<viewTransactionCurrentStatus>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                // Logged only; the empty list created at the top is what the caller receives.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnEntities;
        }
    }
}
