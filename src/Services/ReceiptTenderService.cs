/*
 * Reads ReceiptTender entities through an IdeaBlade PersistenceManager in several ways: by the
 * owning Transaction's company code, by Id, by one or many transaction ids, by search DTO, by a
 * query the caller builds, or by page. Each method checks PmUtilities.IsConnected before querying,
 * and catches and logs exceptions under its own name. It returns an empty list, or null from
 * GetById. GetByCompanyCode returns null when not connected but an empty list after an exception.
 * The transaction-id lookups span in ReceiptCharge children, and GetByTransactionIdList splits
 * long id lists into batches of at most 100. It queries each batch through
 * GetByTransactionIdList_retrieve and concatenates the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models;

namespace EntityServices.Services
{
    public class ReceiptTenderService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.ReceiptTender>
    {
        /// <summary>
        /// Nothing to release: the class has no fields, and the manager passed into each call stays
        /// with the caller.
        /// </summary>
        public void Dispose() { }

        /// <summary>
        /// Filters tenders by the company code of their Transaction rather than by a column on
        /// ReceiptTender itself.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.ReceiptTender> GetByCompanyCode(IdeaBlade.Persistence.PersistenceManager manager, long companyCode, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    // Unlike the other list methods, this path returns null rather than an empty
                    // list, so callers must check for null as well as for no entries.
                    return null;
                }
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(RT2_5.Models.ReceiptTender));
                    // AddSubquery follows the Transaction_ReceiptTender relation, and the clause
                    // added to the returned subquery tests TransactionDataRow's company code. A
                    // tender is therefore returned only when its transaction belongs to
                    // companyCode.
                    query.AddSubquery(EntityRelations.Transaction_ReceiptTender).AddClause(TransactionDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<RT2_5.Models.ReceiptTender>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, String.Empty, loggingLevel, false, "", "", "", "", "GetByCompanyCode");
            }
            return new EntityList<ReceiptTender>();
        }

        /// <summary>
        /// Fetches a single ReceiptTender by Id with no spans, so related ReceiptCharge rows are
        /// not loaded with it; null on no connection or on an exception.
        /// </summary>
        public RT2_5.Models.ReceiptTender GetById(IdeaBlade.Persistence.PersistenceManager manager, long Id, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(RT2_5.Models.ReceiptTender));
                query.AddClause(ReceiptTenderDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<RT2_5.Models.ReceiptTender>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, String.Empty, loggingLevel, false, "", "", "", "", "GetById");
                return null;
            }
        }

        /// <summary>
        /// Returns every tender of one transaction, with its ReceiptCharge rows loaded by the span
        /// in the same fetch.
        /// </summary>
        public EntityList<ReceiptTender> GetByTransactionId(PersistenceManager manager, long transactionId, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ReceiptTender>();
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(RT2_5.Models.ReceiptTender));
                query.AddClause(ReceiptTenderDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);
                query.AddSpan(RT2_5.Models.EntityRelations.ReceiptTender_ReceiptCharge);
                return PmUtilities.GetEntities<RT2_5.Models.ReceiptTender>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, String.Empty, loggingLevel, false, "", "", "", "", "GetByTransactionId");
                return new EntityList<ReceiptTender>();
            }
        }

        //Added clustering code due to issues with the SQL that is generated and the IdeaBlade parameter limit
        public EntityList<ReceiptTender> GetByTransactionIdList(PersistenceManager manager, List<long> transactionIdList, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Collects the results of every batch; it is also what an early exit or a caught
            // exception returns.
            EntityList<ReceiptTender> returnItems = new EntityList<ReceiptTender>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnItems;
            }

            // Batch size. For 250 ids the loop sends 100, then 100, and leaves 50 for the final
            // call; for exactly 200 it sends 100 in the loop and the last 100 after it.
            int take = 100;

            try
            {
                // A null list makes ToList throw ArgumentNullException, which the catch below logs
                // before the empty returnItems is returned.
                transactionIdList = transactionIdList.ToList();
                // Consumes a copy, so the caller's list is left unchanged. The strict greater-than
                // leaves the last batch for the call below.
                while (transactionIdList.Count > take)
                {
                    // The batch is copied out before RemoveRange drops the same first 100 items;
                    // reversing the two lines would skip those ids.
                    List<long> takeList = transactionIdList.Take(take).ToList();
                    transactionIdList.RemoveRange(0, take);
                    // GetByTransactionIdList_retrieve catches its own exceptions and returns an
                    // empty list. A failing batch therefore drops only its own tenders, and later
                    // batches still run.
                    returnItems.AddRange(GetByTransactionIdList_retrieve(manager, takeList, logger, strategy, loggingLevel));
                }
                // Sends the last 1 to 100 ids, or an empty list when the input was empty, in which
                // case a query with an empty In clause is still issued.
                returnItems.AddRange(GetByTransactionIdList_retrieve(manager, transactionIdList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, String.Empty, loggingLevel, false, "", "", "", "", "GetByTransactionIdList");
            }

            return returnItems;
        }

        /// <summary>
        /// Runs one batch. It repeats the connection check, so a connection lost partway through
        /// the loop turns the remaining batches into empty results.
        /// </summary>
        private EntityList<ReceiptTender> GetByTransactionIdList_retrieve(PersistenceManager manager, List<long> transactionIdList, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ReceiptTender>();
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(RT2_5.Models.ReceiptTender));
                // The In operator matches any transaction id in the batch, and the batching above
                // keeps that list to at most 100 entries.
                query.AddClause(ReceiptTenderDataRow.TransactionIdEntityColumn, EntityQueryOp.In, transactionIdList);
                query.AddSpan(RT2_5.Models.EntityRelations.ReceiptTender_ReceiptCharge);
                return PmUtilities.GetEntities<RT2_5.Models.ReceiptTender>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, String.Empty, loggingLevel, false, "", "", "", "", "GetByTransactionIdList_retrieve");
                return new EntityList<ReceiptTender>();
            }
        }

        /// <summary>
        /// The DTO's contents are never read: only its type decides whether a query runs, and that
        /// query has no clauses, so it returns every ReceiptTender the manager can fetch.
        /// </summary>
        public EntityList<ReceiptTender> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ReceiptTender> entityList = new EntityList<ReceiptTender>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                if (searchParams is EntityServices.DTO.ReceiptTenderSearchDTO)
                {
                    try
                    {
                        return PmUtilities.GetEntities<RT2_5.Models.ReceiptTender>(manager, new RdbQuery(typeof(RT2_5.Models.ReceiptTender)), strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, String.Empty, loggingLevel, false, "", "", "", "", "SearchBy");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, String.Empty, loggingLevel, false, "", "", "", "", "SearchBy");
            }
            return entityList;
        }

        /// <summary>
        /// Runs the caller's query exactly as given; this method adds only the connection check and
        /// the exception logging.
        /// </summary>
        public EntityList<ReceiptTender> ToEntityList(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ReceiptTender> entityList = new EntityList<ReceiptTender>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                return PmUtilities.GetEntities<RT2_5.Models.ReceiptTender>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, String.Empty, loggingLevel, false, "", "", "", "", "ToEntityList");
            }

            return entityList;
        }

        public EntityList<ReceiptTender> ToEntityListPaged(PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ReceiptTender> entityList = new EntityList<ReceiptTender>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // Passes int.MaxValue as the last argument of PmUtilities.GetPages; on no
                // connection or an exception, the empty list created above is returned.
                return PmUtilities.GetPages<RT2_5.Models.ReceiptTender>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, String.Empty, loggingLevel, false, "", "", "", "", "ToEntityListPaged");
            }

            return entityList;
        }
    }
}
