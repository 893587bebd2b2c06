/*
 * Reads viewLoyaltyAudit rows through a PersistenceManager: one row by Id, rows for many
 * transaction ids under one audit type, rows matched by customer code and a transaction date
 * range, or rows from a plain or paged query the caller builds. Each query is an RdbQuery run
 * through Utilities.PmUtilities or manager.GetEntity. Exceptions are logged via the
 * ILoggingService argument and not rethrown. The batched transaction-id lookup never returns null:
 * a batch that fails adds no rows, and the other batches still contribute. The class keeps no
 * state, so Dispose is empty.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Interfaces;
using RT2_5.Models;

namespace EntityServices.Services
{
    public class viewLoyaltyAuditService : IPersistenceService<RT2_5.Models.viewLoyaltyAudit>, IDisposable
    {

        /// <summary>
        /// Empty because nothing is held; disposing leaves the manager passed to the methods
        /// untouched.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the row whose Id equals the argument. It returns null when the manager is not
        /// connected or when building or running the query throws.
        /// </summary>
        public viewLoyaltyAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // An exception from the query is logged by this inner catch, and the method then
                // drops to the final null.
                try
                {


                    RdbQuery query = new RdbQuery(typeof(viewLoyaltyAudit));
                    query.AddClause(viewLoyaltyAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                    return manager.GetEntity<viewLoyaltyAudit>(query, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return null;
        }

        /// <summary>
        /// Batches transaction ids 100 at a time and combines the results. The caller's list is
        /// left unchanged: 250 ids go out as 100, 100 and 50.
        /// A null list is logged, and an empty result is returned.
        /// </summary>
        public EntityList<viewLoyaltyAudit> GetByTransactionIds(PersistenceManager manager, List<long> ids, string auditType, ILoggingService logger, QueryStrategy strategy, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            EntityList<viewLoyaltyAudit> response = new EntityList<viewLoyaltyAudit>();
            try
            {
                int chunkSize = 100;
                // Copying first keeps RemoveRange off the caller's list. A null ids throws here
                // and is caught below, so the empty response is returned.
                ids = ids.ToList();

                // The test is strictly greater, so exactly 100 ids skip the loop. With 200 ids the
                // loop runs once and leaves 100 for the final call.
                while (ids.Count > chunkSize)
                {
                    List<long> idBatch = ids.Take(chunkSize).ToList();

                    ids.RemoveRange(0, chunkSize);

                    response.AddRange(GetByTransactionIds_retrieve(manager, idBatch, auditType, logger, strategy, exCoreInfo));
                }

                // Runs once after the loop even when no ids remain, with the same auditType as
                // every earlier batch.
                response.AddRange(GetByTransactionIds_retrieve(manager, ids, auditType, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // Batch query errors are caught inside GetByTransactionIds_retrieve, so this catch
                // sees failures outside the queries, such as a null list. Rows gathered before the
                // failure are still returned.
                logger.LogException(ex, exCoreInfo);
            }
            return response;
        }

        /// <summary>
        /// Matches transaction ids in the batch and the given audit type in one query. A failure is
        /// logged and an empty list comes back, so that batch contributes no rows without stopping
        /// the caller.
        /// </summary>
        private EntityList<viewLoyaltyAudit> GetByTransactionIds_retrieve(PersistenceManager manager, List<long> ids, string auditType, ILoggingService logger, QueryStrategy strategy, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            EntityList<viewLoyaltyAudit> response = new EntityList<viewLoyaltyAudit>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewLoyaltyAudit));
                query.AddClause(viewLoyaltyAuditDataRow.TransactionIdEntityColumn, EntityQueryOp.In, ids);
                query.AddClause(viewLoyaltyAuditDataRow.AuditTypeEntityColumn, EntityQueryOp.EQ, auditType);


                response = Utilities.PmUtilities.GetEntities<viewLoyaltyAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return response;
        }
        /// <summary>
        /// Builds a query from a viewLoyaltyAuditSearchDTO. It filters on customer code when that
        /// is above zero, and on a transaction date range using GE for the start and LE for the
        /// end, so both bounds are inclusive.
        /// </summary>
        public EntityList<viewLoyaltyAudit> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewLoyaltyAudit> response = new EntityList<viewLoyaltyAudit>();

            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return response;
            }

            try
            {
                // A null searchParams or any other DTO type skips the query, and the empty
                // response is returned.
                if (searchParams is DTO.viewLoyaltyAuditSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewLoyaltyAudit));

                        DTO.viewLoyaltyAuditSearchDTO castedParam = searchParams as DTO.viewLoyaltyAuditSearchDTO;
                        
                        if (castedParam.CustomerCode > 0) { query.AddClause(viewLoyaltyAuditDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, castedParam.CustomerCode); }
                        // Each bound is applied on its own: a start date alone returns every row
                        // from that date on, and an end date alone returns every row up to it.
                        if (castedParam.TransactionDate_start != null) { query.AddClause(viewLoyaltyAuditDataRow.TransactionDateEntityColumn, EntityQueryOp.GE, castedParam.TransactionDate_start); }
                        if (castedParam.TransactionDate_end != null) { query.AddClause(viewLoyaltyAuditDataRow.TransactionDateEntityColumn, EntityQueryOp.LE, castedParam.TransactionDate_end); }

                        // When no filter was set, the query runs with no clauses.
                        return Utilities.PmUtilities.GetEntities<viewLoyaltyAudit>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return response;
        }

        /// <summary>
        /// Runs a query the caller has already built, and returns an empty list when not connected
        /// or when the query throws.
        /// </summary>
        public EntityList<viewLoyaltyAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewLoyaltyAudit> response = new EntityList<viewLoyaltyAudit>();

            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return response;
            }

            try
            {
                return Utilities.PmUtilities.GetEntities<viewLoyaltyAudit>(manager, query, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return response;
        }

        /// <summary>
        /// Works like ToEntityList, but reads a PagedRdbQuery through GetPages with int.MaxValue as
        /// its last argument.
        /// </summary>
        public EntityList<viewLoyaltyAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewLoyaltyAudit> response = new EntityList<viewLoyaltyAudit>();

            if (!Utilities.PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return response;
            }

            try
            {
                return Utilities.PmUtilities.GetPages<viewLoyaltyAudit>(manager, query, strategy, int.MaxValue);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return response;
        }
    }
}
