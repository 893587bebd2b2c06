/*
 * Implements IPersistenceService for the dbo.procNextTransactionNumberGetAndIncrement stored
 * procedure, driven by the WorkstationId of a procNextTransactionNumberGetSearchDTO. It has two
 * SearchBy overloads. The one that takes a logger guards the connection and catches exceptions.
 * The one without a logger does neither, so errors reach the caller. ToEntityList and
 * ToEntityListPaged run a query the caller supplies, and GetById always returns null.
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
    public class procNextTransactionNumberGetAndIncrementService : IPersistenceService<procNextTransactionNumberGetAndIncrement>, IDisposable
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
        /// <returns>EntityList of procNextTransactionNumberGetAndIncrement</returns>
        public EntityList<procNextTransactionNumberGetAndIncrement> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Empty default returned by the connection guard, a DTO type mismatch and the catch
            // block.
            EntityList<procNextTransactionNumberGetAndIncrement> el = new EntityList<procNextTransactionNumberGetAndIncrement>();

            // Nothing is sent to the database unless the manager reports it is connected;
            // otherwise this is logged at info level.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return el;
            }

            try
            {
                // This service reads the same procNextTransactionNumberGetSearchDTO type as
                // procNextTransactionNumberGetService, and only its WorkstationId; a null or other
                // type yields the empty list.
                if (searchParams is procNextTransactionNumberGetSearchDTO)
                {
                    procNextTransactionNumberGetSearchDTO parms = searchParams as procNextTransactionNumberGetSearchDTO;

                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procNextTransactionNumberGetAndIncrement", typeof(procNextTransactionNumberGetAndIncrement));

                    // The workstation id is the only procedure input, sent as Int64.
                    RdbParameter workstationIdParms = new RdbParameter("@workstationId", DbType.Int64);
                    workstationIdParms.Value = parms.WorkstationId;
                    query.Parameters.Add(workstationIdParms);

                    // This calls the manager directly rather than PmUtilities, so the strategy
                    // argument is not passed on; an exception here is logged by the catch.
                    el = manager.GetEntities<procNextTransactionNumberGetAndIncrement>(query);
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
        /// <returns>EntityList of procNextTransactionNumberGetAndIncrement</returns>
        public EntityList<procNextTransactionNumberGetAndIncrement> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy)
        {
            // Overload with no logger and no loggingLevel: it has no connection check and no
            // try/catch, so any exception from building or running the query reaches the caller.
            EntityList<procNextTransactionNumberGetAndIncrement> el = new EntityList<procNextTransactionNumberGetAndIncrement>();

            // A null argument or a mismatched DTO type still returns the empty list without an
            // exception.
            if (searchParams is procNextTransactionNumberGetSearchDTO)
            {
                procNextTransactionNumberGetSearchDTO parms = searchParams as procNextTransactionNumberGetSearchDTO;

                StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procNextTransactionNumberGetAndIncrement", typeof(procNextTransactionNumberGetAndIncrement));

                RdbParameter workstationIdParms = new RdbParameter("@workstationId", DbType.Int64);
                workstationIdParms.Value = parms.WorkstationId;
                query.Parameters.Add(workstationIdParms);

                // Like the logged overload, this uses the manager's GetEntities directly, and the
                // strategy parameter is not passed on.
                el = manager.GetEntities<procNextTransactionNumberGetAndIncrement>(query);
            }

            return el;
        }

        /// <summary>
        /// No lookup happens here; callers get null for every Id and must check for it.
        /// </summary>
        public procNextTransactionNumberGetAndIncrement GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Runs any caller-built RdbQuery through PmUtilities.GetEntities with the given strategy
        /// after the usual connection guard.
        /// </summary>
        public EntityList<procNextTransactionNumberGetAndIncrement> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procNextTransactionNumberGetAndIncrement>();
            }
            try
            {
                return PmUtilities.GetEntities<procNextTransactionNumberGetAndIncrement>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Only reached after a caught exception; a new empty list replaces any result.
            return new EntityList<procNextTransactionNumberGetAndIncrement>();
        }

        /// <summary>
        /// Paged form that routes a PagedRdbQuery through PmUtilities.GetPages, with the same
        /// guard, logging and empty-list fallback as ToEntityList.
        /// </summary>
        public EntityList<procNextTransactionNumberGetAndIncrement> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procNextTransactionNumberGetAndIncrement>();
            }
            try
            {
                return PmUtilities.GetPages<procNextTransactionNumberGetAndIncrement>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procNextTransactionNumberGetAndIncrement>();
        }
    }
}
