/*
 * Reads rows of the viewUomQtyProductDetail entity through an IdeaBlade PersistenceManager.
 * Besides the Id lookup, the DTO search and the caller-query methods, it fetches rows for a list
 * of product ids within one inventory group. It splits that list into batches of at most 100, runs
 * one In query per batch, and appends each batch's rows to a single result. Every public method
 * returns null or an empty list instead of querying when PmUtilities.IsConnected fails. Exceptions
 * are logged and swallowed, so callers receive partial or empty results rather than errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using EntityServices.Utilities;
using EntityServices.Interfaces;
using EntityServices.DTO;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence.Rdb;

namespace EntityServices.Services
{
    public class viewUomQtyProductDetailService : IPersistenceService<viewUomQtyProductDetail>, IDisposable
    {
        /// <summary>
        /// Nothing is held by the class, so Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// invGroupId is always added as an equality clause, so 0 matches only rows whose
        /// InvGroupId is 0. A null productIds makes ToList throw; that exception is caught below,
        /// logged, and an empty list is returned.
        /// </summary>
        public EntityList<viewUomQtyProductDetail> GetByProductIdListStore(PersistenceManager manager, List<long> productIds, long invGroupId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewUomQtyProductDetail> result = new EntityList<viewUomQtyProductDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                // break up Ids into chunks of 100 to avoid SQL error
                productIds = productIds.ToList();
                // Trace with 250 ids: the loop runs twice, on ids 1-100 and then 101-200, leaving
                // 50 for the final call. With exactly 100 ids the loop is skipped and one call
                // covers them all.
                while (productIds.Count > 100)
                {
                    var batch = productIds.Take(100).ToList();
                    // This removes ids from the copy, so the caller's list is left unchanged.
                    productIds.RemoveRange(0, 100);

                    // Each batch re-checks the connection and catches its own exceptions. A
                    // failing batch adds nothing, the later batches still run, and the combined
                    // result can be partial.
                    result.AddRange(GetByProductIdListStore_retrieve(manager, batch, invGroupId, logger, strategy, loggingLevel));
                }

                // Reached even when the remainder is empty, as with an empty input list, so this
                // last retrieve is made in every run that gets this far.
                result.AddRange(GetByProductIdListStore_retrieve(manager, productIds, invGroupId, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                // Rows already appended from earlier batches stay in result and are returned.
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return result;
        }
        /// <summary>
        /// Runs one query for a single batch: InvGroupId equal to invGroupId and Id in the batch's
        /// list. The public caller keeps each batch at 100 ids or fewer.
        /// </summary>
        private EntityList<viewUomQtyProductDetail> GetByProductIdListStore_retrieve(PersistenceManager manager, List<long> productIds, long invGroupId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewUomQtyProductDetail> result = new EntityList<viewUomQtyProductDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                var query = new RdbQuery(typeof(viewUomQtyProductDetail));
                query.AddClause(viewUomQtyProductDetail.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                // The In clause takes the whole list, so the list's length is what the caller's
                // batching limits.
                query.AddClause(viewUomQtyProductDetail.IdEntityColumn, EntityQueryOp.In, productIds);
                result = PmUtilities.GetEntities<viewUomQtyProductDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return result;
        }



        /// <summary>
        /// Only a viewUomQtyProductDetailSearchDTO builds a query. Other types and null give the
        /// empty list.
        /// </summary>
        public EntityList<viewUomQtyProductDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewUomQtyProductDetail> result = new EntityList<viewUomQtyProductDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                if (searchParams is viewUomQtyProductDetailSearchDTO)
                {
                    try
                    {
                        var sp = searchParams as viewUomQtyProductDetailSearchDTO;
                        var query = new RdbQuery(typeof(viewUomQtyProductDetail));
                        // Numeric ids filter only when positive. Sku and SkuExtended filter only
                        // when they are not null, empty or whitespace.
                        if (sp.CompanyCode > 0)
                        {
                            query.AddClause(viewUomQtyProductDetail.CompanyCodeEntityColumn, EntityQueryOp.EQ, sp.CompanyCode);
                        }
                        if (sp.Id > 0)
                        {
                            query.AddClause(viewUomQtyProductDetail.IdEntityColumn, EntityQueryOp.EQ, sp.Id);
                        }
                        if (sp.InvGroupId > 0)
                        {
                            query.AddClause(viewUomQtyProductDetail.InvGroupIdEntityColumn, EntityQueryOp.EQ, sp.InvGroupId);
                        }
                        if (!string.IsNullOrWhiteSpace(sp.Sku))
                        {
                            query.AddClause(viewUomQtyProductDetail.SkuEntityColumn, EntityQueryOp.EQ, sp.Sku);
                        }
                        if (!string.IsNullOrWhiteSpace(sp.SkuExtended))
                        {
                            query.AddClause(viewUomQtyProductDetail.SkuExtendedEntityColumn, EntityQueryOp.EQ, sp.SkuExtended);
                        }
                        if (sp.ModifyDate != null)
                        {
                            // Strict greater-than, so a row whose ModifyDate equals the given
                            // value is left out.
                            query.AddClause(viewUomQtyProductDetail.ModifyDateEntityColumn, EntityQueryOp.GT, sp.ModifyDate);
                        }
                        // A null value leaves this column unfiltered; any other value must match
                        // exactly.
                        if (sp.NonReturnable != null)
                        {
                            query.AddClause(viewUomQtyProductDetail.NonReturnableEntityColumn, EntityQueryOp.EQ, sp.NonReturnable);
                        }
                        // These two flags only ever narrow the result. ExcludeInactive keeps rows
                        // with Inactive false, and AllowOnTransfer keeps rows with AllowOnTransfer
                        // true. A false flag adds no clause rather than selecting the opposite
                        // rows.
                        if (sp.ExcludeInactive)
                        {
                            query.AddClause(viewUomQtyProductDetail.InactiveEntityColumn, EntityQueryOp.EQ, false);
                        }
                        if (sp.AllowOnTransfer)
                        {
                            query.AddClause(viewUomQtyProductDetail.AllowOnTransferEntityColumn, EntityQueryOp.EQ, true);
                        }
                        // Example: Sku "ABC" with ExcludeInactive true yields two clauses, Sku =
                        // "ABC" and Inactive = false, and no other filters.
                        return PmUtilities.GetEntities<viewUomQtyProductDetail>(manager, query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return result;
        }

        /// <summary>
        /// Runs the caller's query unchanged. Disconnection and thrown exceptions both yield an
        /// empty list.
        /// </summary>
        public EntityList<viewUomQtyProductDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewUomQtyProductDetail> result = new EntityList<viewUomQtyProductDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                result = PmUtilities.GetEntities<viewUomQtyProductDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Paged form of ToEntityList. The page bounds come from the PagedRdbQuery handed to
        /// PmUtilities.GetPages.
        /// </summary>
        public EntityList<viewUomQtyProductDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewUomQtyProductDetail> result = new EntityList<viewUomQtyProductDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            try
            {
                result = PmUtilities.GetPages<viewUomQtyProductDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Unlike the other methods, a failed connection check is not logged here; the method just
        /// returns null.
        /// </summary>
        public viewUomQtyProductDetail GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(viewUomQtyProductDetail));
                    // The filter column is taken from viewUomQtyProductDetailDataRow, while the
                    // query itself targets viewUomQtyProductDetail.
                    query.AddClause(viewUomQtyProductDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    // Fetches through PmUtilities.GetEntity with an extra argument of 1, where the
                    // other services' GetById methods call manager.GetEntity directly.
                    return PmUtilities.GetEntity<viewUomQtyProductDetail>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }
    }
}
