/*
 * Implements IPersistenceService for the dbo.procNextRMASequence stored procedure. SearchBy builds
 * the procedure call from a workstation id. ToEntityList and ToEntityListPaged instead run a query
 * the caller has already built, through PmUtilities.GetEntities or GetPages. GetById always
 * returns null. Each query method checks the manager's connection first and answers a disconnected
 * manager or a caught exception with an empty list.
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
    public class procNextRMASequenceService : IPersistenceService<procNextRMASequence>, IDisposable
    {
        /// <summary>
        /// Performs dispose of this instance.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Searches by the parameters.
        /// </summary>
        /// <param name="manager">PersistenceManager</param>
        /// <param name="searchParams">IDataTransmissionObject</param>
        /// <param name="logger">ILoggingService</param>
        /// <param name="strategy">QueryStrategy</param>
        /// <returns>EntityList of procNextRMASequence</returns>
        public EntityList<procNextRMASequence> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Empty default that the guard, a type mismatch and the catch all return.
            EntityList<procNextRMASequence> el = new EntityList<procNextRMASequence>();

            // The connection check comes first, so no query is built for a disconnected manager.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return el;
            }

            try
            {
                // A null argument or a DTO of another type skips the call and returns the empty
                // list silently.
                if (searchParams is procNextRMASequenceSearchDTO)
                {
                    procNextRMASequenceSearchDTO parms = searchParams as procNextRMASequenceSearchDTO;

                    StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procNextRMASequence", typeof(procNextRMASequence));

                    // The workstation id is the procedure's only input and is sent as Int64.
                    RdbParameter waParms = new RdbParameter("@workstationId", DbType.Int64);
                    waParms.Value = parms.WorkstationId;
                    query.Parameters.Add(waParms);

                    // This calls the manager directly rather than PmUtilities, so the strategy
                    // argument is not passed on here.
                    el = manager.GetEntities<procNextRMASequence>(query);
                }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return el;
        }

        /// <summary>
        /// Callers must be ready for null for every Id value.
        /// </summary>
        public procNextRMASequence GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Accepts any prepared RdbQuery, not just a call to this procedure, and returns its rows
        /// typed as procNextRMASequence; the query is handed to PmUtilities.GetEntities with the
        /// caller's strategy.
        /// </summary>
        public EntityList<procNextRMASequence> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procNextRMASequence>();
            }
            try
            {
                return PmUtilities.GetEntities<procNextRMASequence>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // Reached only after a caught exception; a fresh empty list is returned rather than
            // any partial result.
            return new EntityList<procNextRMASequence>();
        }

        /// <summary>
        /// Paged counterpart of ToEntityList: it takes a PagedRdbQuery and hands it to
        /// PmUtilities.GetPages, with the same connection guard and the same empty-list result on
        /// failure.
        /// </summary>
        public EntityList<procNextRMASequence> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procNextRMASequence>();
            }
            try
            {
                return PmUtilities.GetPages<procNextRMASequence>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procNextRMASequence>();
        }
    }
}
