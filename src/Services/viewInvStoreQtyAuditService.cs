/*
 * Reads rows of the viewInvStoreQtyAudits view through a PersistenceManager in four ways: by Id,
 * by a product list within one company, inventory group and create-date range, by a search DTO, or
 * by a query the caller has already built. Every public method first checks
 * PmUtilities.IsConnected and returns null or an empty list when that check fails. Exceptions are
 * logged and swallowed, so callers get the same null or empty result. The product-list lookup
 * splits the ids into batches of 20 and concatenates what the private retrieve helper returns for
 * each batch.
 */
using EntityServices.DTO;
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
    public class ViewInvStoreQtyAuditService : IPersistenceService<viewInvStoreQtyAudits>
    {
        public void Dispose()
        {
        }

        public viewInvStoreQtyAudits GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return null; }

            try
            {
                // The query has a single clause matching the Id column, and GetEntity resolves it
                // under the caller's strategy.
                var clause = new RdbQuery(typeof(viewInvStoreQtyAudits));
                clause.AddClause(viewInvStoreQtyAuditsDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewInvStoreQtyAudits>(clause, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); return null; }
        }

        /// <summary>
        /// Runs the product id list in batches of 20 and concatenates the results. The caller's
        /// productIds list is left unchanged.
        /// </summary>
        public EntityList<viewInvStoreQtyAudits> GetByProductIdListAndInvGroupId(PersistenceManager manager, long companyCode, List<long> productIds, long invGroupId, DateTime startDate, DateTime endDate, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewInvStoreQtyAudits> viewInvStoreQtyAuditsList = new EntityList<viewInvStoreQtyAudits>();
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel); return viewInvStoreQtyAuditsList; }

            try
            {
                //This is to improve the performance of the query.
                int maxLoopSize = 20;
                // The copy is needed because RemoveRange below would otherwise strip ids out of
                // the caller's list. A null list makes ToList throw ArgumentNullException, which
                // the catch logs, and the method then returns the empty list.
                productIds = productIds.ToList();
                while(productIds.Count > maxLoopSize)
                {
                    List<long> productIds2 = productIds.Take(maxLoopSize).ToList();
                    productIds.RemoveRange(0, maxLoopSize);
                    viewInvStoreQtyAuditsList.AddRange(GetByProductIdListAndInvGroupId_retrieve(manager, companyCode, productIds2, invGroupId, startDate, endDate, logger, queryStrategy, exCoreInfo));
                }

                // This handles the remainder of 1 to 20 ids, or no ids if the input list was
                // empty.
                viewInvStoreQtyAuditsList.AddRange(GetByProductIdListAndInvGroupId_retrieve(manager, companyCode, productIds, invGroupId, startDate, endDate, logger, queryStrategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // If a batch throws here, the batches already added stay in the list, so a partial
                // result is returned.
                logger.LogException(ex, exCoreInfo);
            }

            return viewInvStoreQtyAuditsList;
        }

        /// <summary>
        /// Each batch checks the connection again. An exception inside a batch is logged here and
        /// that batch contributes nothing, so the outer loop moves on to the next batch.
        /// </summary>
        private EntityList<viewInvStoreQtyAudits> GetByProductIdListAndInvGroupId_retrieve(PersistenceManager manager, long companyCode, List<long> productIds, long invGroupId, DateTime startDate, DateTime endDate, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewInvStoreQtyAudits> viewInvStoreQtyAuditsList = new EntityList<viewInvStoreQtyAudits>();
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel); return viewInvStoreQtyAuditsList; }

            try
            {
                var clause = new RdbQuery(typeof(viewInvStoreQtyAudits));
                clause.AddClause(viewInvStoreQtyAuditsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                clause.AddClause(viewInvStoreQtyAuditsDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                clause.AddClause(viewInvStoreQtyAuditsDataRow.ProductIdEntityColumn, EntityQueryOp.In, productIds);
                // Between takes startDate and endDate as the pair of bounds for the create date.
                clause.AddClause(viewInvStoreQtyAuditsDataRow.CreateDateEntityColumn, EntityQueryOp.Between, startDate, endDate);

                //In is used because the root table is not used.
                viewInvStoreQtyAuditsList.ReplaceRange(PmUtilities.GetEntities<viewInvStoreQtyAudits>(manager, clause, queryStrategy, 1));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return viewInvStoreQtyAuditsList;
        }

        public EntityList<viewInvStoreQtyAudits> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewInvStoreQtyAudits> viewInvStoreQtyAuditsList = new EntityList<viewInvStoreQtyAudits>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return viewInvStoreQtyAuditsList; }

            try
            {
                // Any other searchParams type skips the query, and the empty list is returned.
                if (searchParams is viewInvStoreQtyAuditSearchDTO)
                    try
                    {
                        var dto = searchParams as viewInvStoreQtyAuditSearchDTO;
                        var rdbQuery = new RdbQuery(typeof(viewInvStoreQtyAudits));
                        // The company code is the only filter that is always applied. Every other
                        // clause below is added only when its DTO field is set.
                        rdbQuery.AddClause(viewInvStoreQtyAuditsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);

                        // An InvGroupId, QtyTypeId or ReasonId of zero or less means that column
                        // is not filtered.
                        if (dto.InvGroupId > 0) { rdbQuery.AddClause(viewInvStoreQtyAuditsDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId); }

                        // The two date bounds are independent. Setting both gives a closed range,
                        // and setting only one gives an open-ended range.
                        if (dto.CreateDate_start.HasValue) { rdbQuery.AddClause(viewInvStoreQtyAuditsDataRow.CreateDateEntityColumn, EntityQueryOp.GE, dto.CreateDate_start); }
                        if (dto.CreateDate_end.HasValue) { rdbQuery.AddClause(viewInvStoreQtyAuditsDataRow.CreateDateEntityColumn, EntityQueryOp.LE, dto.CreateDate_end); }

                        // A null DocTypes throws here. The inner catch logs it, and the method
                        // returns the empty list.
                        if (dto.DocTypes.Count > 0) { rdbQuery.AddClause(viewInvStoreQtyAuditsDataRow.DocTypeEntityColumn, EntityQueryOp.In, dto.DocTypes); }

                        // A null Increment leaves the increment column unfiltered.
                        if (dto.Increment != null) { rdbQuery.AddClause(viewInvStoreQtyAuditsDataRow.IncrementEntityColumn, EntityQueryOp.EQ, dto.Increment); }

                        if (dto.QtyTypeId > 0) { rdbQuery.AddClause(viewInvStoreQtyAuditsDataRow.QtyTypeIdEntityColumn, EntityQueryOp.EQ, dto.QtyTypeId); }

                        if (dto.ReasonId > 0) { rdbQuery.AddClause(viewInvStoreQtyAuditsDataRow.ReasonIdEntityColumn, EntityQueryOp.EQ, dto.ReasonId); }

                        // On success this result is returned directly, and the local list is used
                        // only on the failure paths.
                        return PmUtilities.GetEntities<viewInvStoreQtyAudits>(manager, rdbQuery, strategy, 1);

                    }
                    catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);; }

            return viewInvStoreQtyAuditsList;
        }

        /// <summary>
        /// Runs the caller's query without adding any clauses, giving an empty list when not
        /// connected or when the query throws.
        /// </summary>
        public EntityList<viewInvStoreQtyAudits> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewInvStoreQtyAudits>();
            }

            try
            {
                return PmUtilities.GetEntities<viewInvStoreQtyAudits>(manager, query, strategy, 1);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return new EntityList<viewInvStoreQtyAudits>();
        }

        /// <summary>
        /// Same contract as ToEntityList, but the paged query goes through PmUtilities.GetPages
        /// instead.
        /// </summary>
        public EntityList<viewInvStoreQtyAudits> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewInvStoreQtyAudits>();
            }

            try
            {
                return PmUtilities.GetPages<viewInvStoreQtyAudits>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return new EntityList<viewInvStoreQtyAudits>();
        }
    }
}
