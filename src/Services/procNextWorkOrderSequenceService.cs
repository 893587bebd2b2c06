/*
 * Runs a stored procedure keyed by an inventory group id and returns its rows as entities. A
 * second SearchBy overload sends a workstation id from another DTO type to the same procedure,
 * without the connection check or exception handling of the first. The ToEntityList and
 * ToEntityListPaged methods run caller-built queries through PmUtilities, and a disconnected
 * manager or a caught exception makes them return an empty list. The service keeps no state, so
 * its methods can be called in any order.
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
    /// <summary>
    /// GetById returns null because the procedure result has no key, so lookups go through
    /// SearchBy.
    /// </summary>
    public class procNextWorkOrderSequenceService : IPersistenceService<procNextWorkOrderSequence>
    {
        /// <summary>
        /// The class declares no fields, so there is nothing to release here.
        /// </summary>
        public void Dispose()
        {
        }
        public procNextWorkOrderSequence GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Acts only on a procNextWorkOrderSequenceSearchDTO. Any other type or null returns the
        /// empty list, as does a disconnected manager.
        /// </summary>
        public EntityList<procNextWorkOrderSequence> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<procNextWorkOrderSequence>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                if (searchParams is procNextWorkOrderSequenceSearchDTO)
                {
                    var sp = searchParams as procNextWorkOrderSequenceSearchDTO;

                    var procQuery = new StoredProcRdbQuery("dbo", "procNextWorkOrderSequence", typeof(procNextWorkOrderSequence));

                    // InvGroupId goes to @InvGroupId as a 64-bit integer; the parameter name must
                    // match the procedure's.
                    var parameter1 = new RdbParameter("@InvGroupId", DbType.Int64);
                    parameter1.Value = sp.InvGroupId;
                    procQuery.Parameters.Add(parameter1);
                    // The manager runs the query directly, so strategy is not applied here.
                    results = manager.GetEntities<procNextWorkOrderSequence>(procQuery);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and results stays empty, so a failing call and a call
                // with no rows look the same to the caller.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return results;
        }

        /// <summary>
        /// This overload takes no logger and has no connection check or try/catch, so an exception
        /// from the manager reaches the caller instead of being logged.
        /// </summary>
        public EntityList<procNextWorkOrderSequence> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy)
        {
            var results = new EntityList<procNextWorkOrderSequence>();

            // Matches a procNextTransactionNumberGetSearchDTO rather than the work-order DTO; any
            // other type returns the empty list unchanged.
            if (searchParams is procNextTransactionNumberGetSearchDTO)
            {
                var sp = searchParams as procNextTransactionNumberGetSearchDTO;

                var procQuery = new StoredProcRdbQuery("dbo", "procNextWorkOrderSequence", typeof(procNextWorkOrderSequence));

                // WorkstationId is sent as a 64-bit integer under the name @workstationId.
                var parameter1 = new RdbParameter("@workstationId", DbType.Int64);
                parameter1.Value = sp.WorkstationId;
                procQuery.Parameters.Add(parameter1);
                results = manager.GetEntities<procNextWorkOrderSequence>(procQuery);
            }
            return results;
        }

        /// <summary>
        /// Runs a caller-built query through PmUtilities.GetEntities with the given strategy. A
        /// disconnected manager or a caught exception yields a new empty list.
        /// </summary>
        public EntityList<procNextWorkOrderSequence> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procNextWorkOrderSequence>();
            }
            try
            {
                return PmUtilities.GetEntities<procNextWorkOrderSequence>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procNextWorkOrderSequence>();
        }

        /// <summary>
        /// Same as ToEntityList, except that the PagedRdbQuery is fetched through
        /// PmUtilities.GetPages.
        /// </summary>
        public EntityList<procNextWorkOrderSequence> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procNextWorkOrderSequence>();
            }
            try
            {
                return PmUtilities.GetPages<procNextWorkOrderSequence>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procNextWorkOrderSequence>();
        }
    }
}
