/*
 * Reads rows of the viewMaxTransactionNumber view, each filtered on its workstation id column,
 * through an IdeaBlade PersistenceManager that the caller passes to every method. Each query
 * method first checks the connection with PmUtilities.IsConnected, then builds or accepts an
 * RdbQuery and runs it under the caller's QueryStrategy. Failures never reach the caller:
 * exceptions are logged and swallowed. GetById then yields null, and the list methods yield an
 * empty, non-null list. The class keeps no state, so its methods can be called in any order.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;
using System;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.DTO;

namespace EntityServices.Services
{
    /// <summary>
    /// View-based service for MaxTransactionNumber entity.
    /// </summary>
    public class viewMaxTransactionNumberService
        : IPersistenceService<viewMaxTransactionNumber>, IDisposable
    {
        #region Dispose
        /// <summary>
        /// The class holds no fields, so there is nothing to release; this only satisfies
        /// IDisposable, which lets an instance sit in a using block.
        /// </summary>
        public void Dispose() { }
        #endregion

        #region GetById
        /// <summary>
        /// The Id argument is matched against the workstation id column, so it should be a
        /// workstation id, not a row key.
        /// </summary>
        public viewMaxTransactionNumber GetById(
            PersistenceManager manager,
            long Id,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                // A disconnected manager yields null after an info log, the same result the caller
                // gets from a failed query.
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // If the manager reports disconnected at this second check, control falls through
                // to the final null without any log entry.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(viewMaxTransactionNumber));
                    query.AddClause(viewMaxTransactionNumberDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewMaxTransactionNumber>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with this method's name and source-location arguments,
                // then swallowed, so the caller only sees null.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty,
                                    loggingLevel, false, "", "", "", "", "GetById",
                                    "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewMaxTransactionNumberService.cs", 40);
            }
            return null;
        }
        #endregion

        #region SearchBy
        public EntityList<viewMaxTransactionNumber> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // The list is created before any check, so every early exit, failure or unmatched DTO
            // still returns a non-null, empty list.
            var results = new EntityList<viewMaxTransactionNumber>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // Only this DTO type is searched; any other IDataTransmissionObject, or null,
                // skips the query and returns the empty list without logging.
                if (searchParams is viewMaxTransactionNumberSearchDTO dto)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewMaxTransactionNumber));
                        // The filter uses the same column as GetById, with the DTO's WorkstationId
                        // as the value.
                        query.AddClause(viewMaxTransactionNumberDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, dto.WorkstationId);
                        return PmUtilities.GetEntities<viewMaxTransactionNumber>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // The inner catch logs query failures and leaves control to return the
                        // empty list; the outer catch logs, under the same method name, anything
                        // thrown outside it.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty,
                                            loggingLevel, false, "", "", "", "", "SearchBy",
                                            "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewMaxTransactionNumberService.cs", 67);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty,
                                    loggingLevel, false, "", "", "", "", "SearchBy",
                                    "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewMaxTransactionNumberService.cs", 73);
            }

            return results;
        }
        #endregion

        #region ToEntityList
        public EntityList<viewMaxTransactionNumber> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<viewMaxTransactionNumber> results = new EntityList<viewMaxTransactionNumber>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // The caller's query runs as given; no workstation filter or other clause is added
                // here.
                return PmUtilities.GetEntities<viewMaxTransactionNumber>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty,
                                    loggingLevel, false, "", "", "", "", "ToEntityList",
                                    "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewMaxTransactionNumberService.cs", 93);
            }
            return results;
        }
        #endregion

        #region ToEntityListPaged
        public EntityList<viewMaxTransactionNumber> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<viewMaxTransactionNumber> results = new EntityList<viewMaxTransactionNumber>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                // The paged query goes through PmUtilities.GetPages instead of GetEntities. The
                // connection check and the empty-list fallback are the same as in ToEntityList.
                return PmUtilities.GetPages<viewMaxTransactionNumber>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty,
                                    loggingLevel, false, "", "", "", "", "ToEntityListPaged",
                                    "C:\\RT2_5 Dev\\RT2_5-ALPHA\\EntityServices\\Services\\viewMaxTransactionNumberService.cs", 113);
            }
            return results;
        }
        #endregion
    }
}
