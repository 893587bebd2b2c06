/*
 * Implements IPersistenceService for the dbo.procNextTransactionNumberGet stored procedure, taking
 * the WorkstationId from a procNextTransactionNumberGetSearchDTO. The two SearchBy overloads reach
 * the database by different routes. The logged one calls the manager directly inside a connection
 * guard and try/catch. The unlogged one uses PmUtilities with the strategy and lets exceptions
 * through. ToEntityList and ToEntityListPaged run caller-built queries, and GetById always returns
 * null.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Data;

namespace EntityServices.Services
{
    public class procNextTransactionNumberGetService : IPersistenceService<procNextTransactionNumberGet>, IDisposable
    {
        /// <summary>
        /// Performs dispose of this instance.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Searches by the IDataTransmissionObject
        /// </summary>
        /// <param name="manager">PersistenceManager</param>
        /// <param name="searchParams">IDataTransmissionObject</param>
        /// <param name="logger">ILoggingService</param>
        /// <param name="strategy">QueryStrategy</param>
        /// <returns>EntityList of procNextTransactionNumberGet</returns>
        public EntityList<procNextTransactionNumberGet> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Empty default that every non-success path of this overload returns.
            EntityList<procNextTransactionNumberGet> el = new EntityList<procNextTransactionNumberGet>();

            // The connection guard runs before the DTO is inspected; a disconnected manager is
            // logged and answered with the empty list.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return el;
            }

            try
            {
                // Null or any type other than this DTO skips the call silently.
                if (searchParams is procNextTransactionNumberGetSearchDTO)
                {
                    procNextTransactionNumberGetSearchDTO parms = searchParams as procNextTransactionNumberGetSearchDTO;

                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procNextTransactionNumberGet", typeof(procNextTransactionNumberGet));

                    // The single Int64 input is the DTO's WorkstationId.
                    RdbParameter workstationParms = new RdbParameter("@workstationId", DbType.Int64);
                    workstationParms.Value = parms.WorkstationId;
                    query.Parameters.Add(workstationParms);

                    // This calls the manager directly, so the strategy argument is not passed on;
                    // the overload below routes through PmUtilities instead.
                    el = manager.GetEntities<procNextTransactionNumberGet>(query);
                }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return el;
        }

        /// <summary>
        /// Searches by the IDataTransmissionObject and strategy
        /// </summary>
        /// <param name="manager">PersistenceManager</param>
        /// <param name="searchParams">IDataTransmissionObject</param>
        /// <param name="strategy">QueryStrategy</param>
        /// <returns>EntityList of procNextTransactionNumberGet</returns>
        public EntityList<procNextTransactionNumberGet> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy)
        {
            // There is no connection check or try/catch in this overload, so an exception while
            // building or running the query propagates to the caller.
            EntityList<procNextTransactionNumberGet> el = new EntityList<procNextTransactionNumberGet>();

            // A null argument or a mismatched DTO type returns the empty list without touching the
            // manager.
            if (searchParams is procNextTransactionNumberGetSearchDTO)
            {
                procNextTransactionNumberGetSearchDTO parms = searchParams as procNextTransactionNumberGetSearchDTO;

                StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procNextTransactionNumberGet", typeof(procNextTransactionNumberGet));

                RdbParameter workstationParms = new RdbParameter("@workstationId", DbType.Int64);
                workstationParms.Value = parms.WorkstationId;
                query.Parameters.Add(workstationParms);

                // Unlike the logged overload above, this call goes through PmUtilities.GetEntities
                // with the caller's strategy.
                el = PmUtilities.GetEntities<procNextTransactionNumberGet>(manager, query, strategy, 1);
            }

            return el;
        }

        /// <summary>
        /// Callers receive null for any Id and must handle it.
        /// </summary>
        public procNextTransactionNumberGet GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Runs a caller-built RdbQuery through PmUtilities.GetEntities after checking the
        /// connection; any RdbQuery is accepted and its rows are typed as
        /// procNextTransactionNumberGet.
        /// </summary>
        public EntityList<procNextTransactionNumberGet> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procNextTransactionNumberGet>();
            }
            try
            {
                return PmUtilities.GetEntities<procNextTransactionNumberGet>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Fallback after a caught exception: a fresh empty list, never a partial one.
            return new EntityList<procNextTransactionNumberGet>();
        }

        /// <summary>
        /// Paged variant using PmUtilities.GetPages, with the same connection guard and empty-list
        /// result on failure as ToEntityList.
        /// </summary>
        public EntityList<procNextTransactionNumberGet> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procNextTransactionNumberGet>();
            }
            try
            {
                return PmUtilities.GetPages<procNextTransactionNumberGet>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procNextTransactionNumberGet>();
        }
    }
}
