/*
 * Turns a workstation id from a search DTO into the single input of a stored procedure and returns
 * the rows it yields as entities. Two more methods run a query the caller has already built,
 * either whole or paged, through PmUtilities. Each list-returning method first asks PmUtilities
 * whether the manager is connected; if it is not, the method logs that and returns an empty list.
 * Exceptions from a query are logged and swallowed, so to the caller a failure looks the same as
 * an empty result. The service keeps no state between calls.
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
    /// Wraps the dbo.procNextTransferDefectiveSequence stored procedure. SearchBy runs it; GetById
    /// gives null, as the procedure result has no key.
    /// </summary>
    public class procNextTransferDefectiveSequenceService : IPersistenceService<procNextTransferDefectiveSequence>
    {
        /// <summary>
        /// The class declares no fields, so there is nothing to release here.
        /// </summary>
        public void Dispose()
        {
        }
        public procNextTransferDefectiveSequence GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A procedure result has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Runs the procedure only when searchParams is a
        /// procNextTransferDefectiveSequenceSearchDTO. Any other DTO type, or null (for which the
        /// is test is false), falls through and returns the empty list created first.
        /// </summary>
        public EntityList<procNextTransferDefectiveSequence> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var results = new EntityList<procNextTransferDefectiveSequence>();

            // The check sits outside the try, so a disconnected manager is reported as an info
            // message rather than as a logged exception.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                if (searchParams is procNextTransferDefectiveSequenceSearchDTO)
                {
                    var sp = searchParams as procNextTransferDefectiveSequenceSearchDTO;

                    // The third argument is the entity type that each result row is materialised
                    // into.
                    var procQuery = new StoredProcRdbQuery("dbo", "procNextTransferDefectiveSequence", typeof(procNextTransferDefectiveSequence));

                    // The name must match the procedure's parameter exactly; WorkstationId is sent
                    // as a 64-bit integer.
                    var parameter1 = new RdbParameter("@workstationId", DbType.Int64);
                    parameter1.Value = sp.WorkstationId;
                    procQuery.Parameters.Add(parameter1);
                    // This call goes to the manager directly, so the strategy argument plays no
                    // part on this path.
                    results = manager.GetEntities<procNextTransferDefectiveSequence>(procQuery);
                }
            }
            catch (Exception ex)
            {
                // Only logged: results is not reassigned when the query throws, so the caller
                // receives the empty list from the start.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return results;
        }

        /// <summary>
        /// Runs a caller-built query and passes strategy through to PmUtilities.GetEntities. A
        /// disconnected manager or an exception gives a new empty list.
        /// </summary>
        public EntityList<procNextTransferDefectiveSequence> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procNextTransferDefectiveSequence>();
            }
            try
            {
                return PmUtilities.GetEntities<procNextTransferDefectiveSequence>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procNextTransferDefectiveSequence>();
        }

        /// <summary>
        /// Follows the same pattern as ToEntityList, but takes a PagedRdbQuery and fetches it
        /// through PmUtilities.GetPages.
        /// </summary>
        public EntityList<procNextTransferDefectiveSequence> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<procNextTransferDefectiveSequence>();
            }
            try
            {
                return PmUtilities.GetPages<procNextTransferDefectiveSequence>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<procNextTransferDefectiveSequence>();
        }
    }
}
