/*
 * Reads rows of the serial-number audit view through a PersistenceManager: by id, through a search
 * DTO turned into an RdbQuery, through a query the caller built (plain or paged), or by lists of
 * receiving or transfer ids. The manager-facing methods first call PmUtilities.IsConnected and,
 * when it fails, log an info message and return null or an empty list. Every public method catches
 * and logs exceptions instead of throwing, so callers see a failure only as a null or empty result
 * plus a log entry. The id-list methods split their input into batches and join the results of one
 * IN query per batch.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    public class viewSerialNumberAuditService : IPersistenceService<viewSerialNumberAudit>
    {
        #region IDisposable Support
        /// <summary>
        /// Dispose does nothing, so wrapping this service in a using block releases nothing of its
        /// own.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

        #region manager Methods
        /// <summary>
        /// Returns null both when the manager is disconnected and when the query throws, so a null
        /// result alone does not tell the caller which of the two happened; only the log does.
        /// </summary>
        public viewSerialNumberAudit GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                try
                {
                    RdbQuery query = new RdbQuery(typeof(viewSerialNumberAudit));
                    // A single equality clause on the Id column; the strategy argument is passed
                    // straight through to GetEntity.
                    query.AddClause(viewSerialNumberAuditDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewSerialNumberAudit>(query, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, loggingLevel: loggingLevel);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return null;
        }
        /// <summary>
        /// Only a viewSerialNumberAuditSearchDTO builds a query; any other IDataTransmissionObject,
        /// or null, fails the is-check and returns the empty list without writing anything to the
        /// log.
        /// </summary>
        public EntityList<viewSerialNumberAudit> SearchBy(PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSerialNumberAudit> entities = new EntityList<viewSerialNumberAudit>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                if (searchParams is EntityServices.DTO.viewSerialNumberAuditSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewSerialNumberAudit));
                        var sParams = searchParams as EntityServices.DTO.viewSerialNumberAuditSearchDTO;

                        // Numeric ids of zero or less count as unset and add no clause, so 0 means
                        // no filter on that column; the two string filters below likewise skip
                        // null, empty or whitespace values.
                        if (sParams.CompanyCode > 0) { query.AddClause(viewSerialNumberAuditDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, sParams.CompanyCode); }
                        if (sParams.ProductId > 0) { query.AddClause(viewSerialNumberAuditDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, sParams.ProductId); }
                        if (sParams.EmployeeId > 0) { query.AddClause(viewSerialNumberAuditDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, sParams.EmployeeId); }
                        if (sParams.InvGroupId > 0) { query.AddClause(viewSerialNumberAuditDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, sParams.InvGroupId); }
                        if (sParams.SerialNumberId > 0) { query.AddClause(viewSerialNumberAuditDataRow.SerialNumberIdEntityColumn, EntityQueryOp.EQ, sParams.SerialNumberId); }
                        if (!String.IsNullOrWhiteSpace(sParams.SkuExtended)) { query.AddClause(viewSerialNumberAuditDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, sParams.SkuExtended); }
                        if (!String.IsNullOrWhiteSpace(sParams.SerialNumber)) { query.AddClause(viewSerialNumberAuditDataRow.SerialNumberEntityColumn, EntityQueryOp.EQ, sParams.SerialNumber); }
                        // The timestamp bounds are inclusive (GE and LE) and independent: a start
                        // alone gives every row at or after it, and both together give a closed
                        // range on ActionTimeStamp.
                        if (sParams.ActionTimeStamp_start.HasValue) { query.AddClause(viewSerialNumberAuditDataRow.ActionTimeStampEntityColumn, EntityQueryOp.GE, sParams.ActionTimeStamp_start.Value); }
                        if (sParams.ActionTimeStamp_end.HasValue) { query.AddClause(viewSerialNumberAuditDataRow.ActionTimeStampEntityColumn, EntityQueryOp.LE, sParams.ActionTimeStamp_end.Value); }
                        // The null-conditional turns a null list into a comparison that is false,
                        // so a null list and an empty list both skip the IN clause.
                        if (sParams.ActionType_list?.Count > 0) { query.AddClause(viewSerialNumberAuditDataRow.ActionTypeEntityColumn, EntityQueryOp.In, sParams.ActionType_list); }
                        if (sParams.TransactionId > 0) { query.AddClause(viewSerialNumberAuditDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, sParams.TransactionId); }
                        if (sParams.TransferId > 0) { query.AddClause(viewSerialNumberAuditDataRow.TransferIdEntityColumn, EntityQueryOp.EQ, sParams.TransferId); }
                        if (sParams.ReceivingId > 0) { query.AddClause(viewSerialNumberAuditDataRow.ReceivingIdEntityColumn, EntityQueryOp.EQ, sParams.ReceivingId); }
                        if (sParams.WorkOrderId > 0) { query.AddClause(viewSerialNumberAuditDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, sParams.WorkOrderId); }


                        // Clauses accumulate on the one query, so a DTO with every field unset
                        // adds no clause and the query covers the whole view.
                        return PmUtilities.GetEntities<viewSerialNumberAudit>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, loggingLevel: loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            // Reached after a non-matching DTO type or a logged exception; the list returned here
            // is always the fresh empty one created at the top.
            return entities;
        }
        /// <summary>
        /// Runs a query the caller built, so all filtering is the caller's; this method adds only
        /// the connection check and the exception logging.
        /// </summary>
        public EntityList<viewSerialNumberAudit> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSerialNumberAudit> entities = new EntityList<viewSerialNumberAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                return PmUtilities.GetEntities<viewSerialNumberAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return entities;
        }
        /// <summary>
        /// Same guard and logging as ToEntityList, but it hands the PagedRdbQuery to
        /// PmUtilities.GetPages instead of GetEntities.
        /// </summary>
        public EntityList<viewSerialNumberAudit> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewSerialNumberAudit> entities = new EntityList<viewSerialNumberAudit>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                return PmUtilities.GetPages<viewSerialNumberAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return entities;
        }
        #endregion

        #region custom Methods
        /// <summary>
        /// Queries in batches of 100 ids so each IN clause stays bounded, e.g. 250 ids run as 100,
        /// 100, then 50. The caller's list is left unchanged.
        /// There is no connection check here, and a null list is logged and yields an empty result.
        /// </summary>
        public EntityList<viewSerialNumberAudit> GetByReceivingIdList(PersistenceManager manager, List<long> receivingIds, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewSerialNumberAudit> results = new EntityList<viewSerialNumberAudit>();
            try
            {
                // Batch size. A list of exactly 100 ids skips the loop and goes out as the single
                // final batch, while 200 ids run one loop batch of 100 and then a final batch of
                // 100.
                var take = 100;
                // RemoveRange below consumes this working list from the front, 100 ids per pass.
                receivingIds = receivingIds.ToList();
                while (receivingIds.Count > take)
                {
                    var batch = receivingIds.Take(take).ToList();
                    receivingIds.RemoveRange(0, take);

                    results.AddRange(GetByReceivingIdList_retrieve(manager, batch, logger, strategy, exCoreInfo));
                }
                // The remainder is always queried, even when it is empty; for an empty input list
                // this is the only query made.
                results.AddRange(GetByReceivingIdList_retrieve(manager, receivingIds, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return results;
        }
        /// <summary>
        /// A failure here is logged and yields an empty list for this batch only, so the calling
        /// loop keeps going and can return partial results with the failed batch's rows missing.
        /// </summary>
        private EntityList<viewSerialNumberAudit> GetByReceivingIdList_retrieve(PersistenceManager manager, List<long> receivingIds, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewSerialNumberAudit> results = new EntityList<viewSerialNumberAudit>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewSerialNumberAudit));
                // One IN clause over the whole batch; the public caller keeps each batch at 100
                // ids or fewer.
                query.AddClause(viewSerialNumberAuditDataRow.ReceivingIdEntityColumn, EntityQueryOp.In, receivingIds);
                results = PmUtilities.GetEntities<viewSerialNumberAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return results;
        }
        /// <summary>
        /// Same batching as GetByReceivingIdList, leaving the caller's list unchanged, but the ids
        /// are matched against the TransferId column.
        /// </summary>
        public EntityList<viewSerialNumberAudit> GetByTransferIdList(PersistenceManager manager, List<long> receivingIds, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewSerialNumberAudit> results = new EntityList<viewSerialNumberAudit>();
            try
            {
                var take = 100;
                // As in the receiving variant, a null list throws here and the catch below logs
                // it, so the method returns an empty result.
                receivingIds = receivingIds.ToList();
                while (receivingIds.Count > take)
                {
                    var batch = receivingIds.Take(take).ToList();
                    receivingIds.RemoveRange(0, take);

                    results.AddRange(GetByTransferIdList_retrieve(manager, batch, logger, strategy, exCoreInfo));
                }
                // The final, possibly empty, remainder is queried the same way as the batches
                // before it.
                results.AddRange(GetByTransferIdList_retrieve(manager, receivingIds, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return results;
        }
        /// <summary>
        /// Same per-batch behaviour as GetByReceivingIdList_retrieve, except that the receivingIds
        /// values are matched with IN against the TransferId column; a failure empties only this
        /// batch.
        /// </summary>
        private EntityList<viewSerialNumberAudit> GetByTransferIdList_retrieve(PersistenceManager manager, List<long> receivingIds, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewSerialNumberAudit> results = new EntityList<viewSerialNumberAudit>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewSerialNumberAudit));
                query.AddClause(viewSerialNumberAuditDataRow.TransferIdEntityColumn, EntityQueryOp.In, receivingIds);
                results = PmUtilities.GetEntities<viewSerialNumberAudit>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return results;
        }


        #endregion
    }
}
