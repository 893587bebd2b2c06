/*
 * Reads transaction audit rows from the viewTransactionAudits view through an IdeaBlade
 * PersistenceManager. GetById looks up one row by TransactionAuditId. SearchBy builds an RdbQuery
 * from whichever viewTransactionAuditsSearchDTO fields are set, and ToEntityList and
 * ToEntityListPaged run a query the caller built. Every method first checks the connection with
 * PmUtilities.IsConnected and logs exceptions instead of throwing. After a failure or a failed
 * check, the single-row method returns null and the list methods return an empty list. The class
 * holds no state, so each call stands alone.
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
    /// Lists IDisposable alongside the persistence interface, so instances can be used in a using
    /// block; Dispose has nothing to release.
    /// </summary>
    public class viewTransactionAuditsService : IPersistenceService<viewTransactionAudits>, IDisposable
    {
        public void Dispose()
        {
        }

        public viewTransactionAudits GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {

            #region check the persistence manager
            // A disconnected manager yields null, the same value the catch below returns after a
            // query error.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            #endregion

            #region add the query clauses
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewTransactionAudits));
                // Matches on TransactionAuditId, the same column SearchBy filters when the DTO's
                // Id is positive.
                query.AddClause(viewTransactionAudits.TransactionAuditIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewTransactionAudits>(query, strategy);
            }
            catch (Exception ex)
            {
                // The exception goes only to the log; the caller sees null.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
            #endregion

        }

        /// <summary>
        /// Get a list of transaction audit records
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="searchParams"></param>
        /// <param name="logger"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public EntityList<viewTransactionAudits> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewTransactionAudits> returnEntities = new EntityList<viewTransactionAudits>();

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
                // Any other DTO type, or null, skips the query and returns the empty list without
                // a log entry.
                if (searchParams is viewTransactionAuditsSearchDTO)
                {

                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewTransactionAudits));
                        var searchParameterTyped = searchParams as viewTransactionAuditsSearchDTO;

                        // Each filter is optional. Ids count only when above zero, and
                        // TransactionNumber only when it has non-space characters. With Id 0,
                        // TransactionId 42 and TransactionNumber "  ", the query gets a single
                        // TransactionId clause. With nothing set it gets no clauses and is
                        // unfiltered.
                        if (searchParameterTyped.Id > 0L)
                        {
                            query.AddClause(viewTransactionAudits.TransactionAuditIdEntityColumn, EntityQueryOp.EQ, searchParameterTyped.Id);
                        }

                        if (searchParameterTyped.TransactionId > 0L)
                        {
                            query.AddClause(viewTransactionAudits.TransactionIdEntityColumn, EntityQueryOp.EQ, searchParameterTyped.TransactionId);
                        }

                        if (!string.IsNullOrWhiteSpace(searchParameterTyped.TransactionNumber))
                        {
                            // A non-blank number is matched exactly as given, without trimming, so
                            // leading or trailing spaces are part of the comparison.
                            query.AddClause(viewTransactionAudits.TransactionNumberEntityColumn, EntityQueryOp.EQ, searchParameterTyped.TransactionNumber);
                        }

                        return PmUtilities.GetEntities<viewTransactionAudits>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        // Logged, then control falls through to return the empty list built at the
                        // top.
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

        /// <summary>
        /// Get the transaction audit records returned by the given query
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="logger"></param>
        /// <param name="query"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public EntityList<viewTransactionAudits> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Stays the result unless GetEntities returns; an exception before the assignment
            // leaves this empty list in place.
            EntityList<viewTransactionAudits> returnEntities = new EntityList<viewTransactionAudits>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnEntities;
            }

            try
            {
                // The query is used exactly as the caller built it; no clauses are added here.
                returnEntities = PmUtilities.GetEntities<viewTransactionAudits>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnEntities;
        }

        /// <summary>
        /// Get the transaction audit records returned by the given paged query
        /// </summary>
        /// <param name="manager"></param>
        /// <param name="logger"></param>
        /// <param name="query"></param>
        /// <param name="strategy"></param>
        /// <param name="loggingLevel"></param>
        /// <returns></returns>
        public EntityList<viewTransactionAudits> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Same pattern as ToEntityList, but the PagedRdbQuery goes to PmUtilities.GetPages
            // with no paging values set here.
            EntityList<viewTransactionAudits> returnEntities = new EntityList<viewTransactionAudits>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnEntities;
            }

            try
            {
                returnEntities = PmUtilities.GetPages<viewTransactionAudits>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnEntities;
        }

    }
}
