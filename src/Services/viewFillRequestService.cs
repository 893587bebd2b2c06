/*
 * Reads viewFillRequest entities through an IdeaBlade PersistenceManager: one row by its Id
 * column, a search driven by a viewFillRequestSearchDTO, and plain or paged queries that the
 * caller builds. Each method first checks the connection with PmUtilities.IsConnected, and on
 * failure logs at info level and returns null or an empty list. Query errors are caught, logged
 * with the method's name and swallowed, so callers only ever get null or a list, possibly empty,
 * back. No fields are kept; manager, logger, strategy and logging level arrive on every call.
 */
using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    /// <summary>
    /// IPersistenceService implementation for viewFillRequest, with an empty Dispose because
    /// nothing is held between calls.
    /// </summary>
    public class viewFillRequestService 
        : IPersistenceService<viewFillRequest>
    {
        public void Dispose()
        {
            // Nothing to dispose
        }

        /// <summary>
        /// Matches Id against the Id column and returns that entity. It returns null when no row
        /// matches, when a connection check fails, or when the query throws.
        /// </summary>
        public viewFillRequest GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // The manager's own IsConnected flag is consulted again here. When it is false,
                // the try block ends without a return and the method falls through to null.
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(viewFillRequest));
                    query.AddClause(viewFillRequestDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewFillRequest>(query, strategy);
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty,
                    loggingLevel, false, string.Empty, string.Empty, string.Empty,
                    string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

            return null;
        }

        /// <summary>
        /// Each filter in the DTO is added only when it is set: numeric keys above zero and a
        /// non-null IsProcessed. A searchParams that is null or of another type returns the empty
        /// list without running a query.
        /// </summary>
        public EntityList<viewFillRequest> SearchBy(PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var results = new EntityList<viewFillRequest>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }
            
            if (searchParams is DTO.viewFillRequestSearchDTO)
            {
                try
                {
                    int ctr = 0;
                    var dto = searchParams as DTO.viewFillRequestSearchDTO;
                    var query = new RdbQuery(typeof(viewFillRequest));
                    // Zero means no filter, so a DTO with CompanyCode = 3 and everything else
                    // unset adds only the company 3 clause.
                    if (dto.CompanyCode > 0)
                    {
                        query.AddClause(viewFillRequestDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                        ctr++;
                    }
                    if (dto.InvGroupId > 0)
                    {
                        query.AddClause(viewFillRequestDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                    }
                    if (dto.WorkstationId > 0)
                    {
                        query.AddClause(viewFillRequestDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, dto.WorkstationId);
                    }
                    if (dto.ProductId > 0)
                    {
                        query.AddClause(viewFillRequestDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, dto.ProductId);
                    }
                    // IsProcessed is nullable here: null leaves processed and unprocessed rows
                    // alike, while an explicit false keeps only unprocessed ones.
                    if (dto.IsProcessed != null)
                    {
                        query.AddClause(viewFillRequestDataRow.IsProcessedEntityColumn, EntityQueryOp.EQ, dto.IsProcessed);
                    }
                    if (dto.Id > 0)
                    {
                        // Id is also a search key, so a DTO carrying an Id narrows the result to
                        // rows with that Id, together with any other filters.
                        query.AddClause(viewFillRequestDataRow.IdEntityColumn, EntityQueryOp.EQ, dto.Id);
                        ctr++;
                    }
                    // Execution is delegated to PmUtilities.GetEntities with the caller's
                    // QueryStrategy.
                    results = PmUtilities.GetEntities<viewFillRequest>(manager, query, strategy);
                }
                catch (Exception e)
                {
                    // On failure, results keeps the empty list created at the start.
                    logger.LogException(e, string.Empty, string.Empty, string.Empty,
                        loggingLevel, false, string.Empty, string.Empty, string.Empty,
                        string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }
            return results;
        }

        /// <summary>
        /// Executes a caller-built RdbQuery unchanged; this service adds no clauses of its own.
        /// </summary>
        public EntityList<viewFillRequest> ToEntityList(PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var results = new EntityList<viewFillRequest>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                results = PmUtilities.GetEntities<viewFillRequest>(manager, query, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty,
                    loggingLevel, false, string.Empty, string.Empty, string.Empty,
                    string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return results;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList. It hands the PagedRdbQuery to PmUtilities.GetPages,
        /// and returns an empty list if the connection check fails or GetPages throws.
        /// </summary>
        public EntityList<viewFillRequest> ToEntityListPaged(PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            var results = new EntityList<viewFillRequest>();

            if (PmUtilities.IsConnected(manager, logger, loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                results = PmUtilities.GetPages<viewFillRequest>(manager, query, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty,
                    loggingLevel, false, string.Empty, string.Empty, string.Empty,
                    string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            return results;
        }
    }
}
