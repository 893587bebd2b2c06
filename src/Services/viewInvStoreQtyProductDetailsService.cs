/*
 * Reads rows of viewInvStoreQtyProductDetail through a PersistenceManager in four ways: a filtered
 * search built from a search DTO, a caller-built RdbQuery (plain or paged), a single row by Id,
 * and a batch lookup by a list of ids within one inventory group. Every public method first checks
 * the connection through PmUtilities.IsConnected and logs and returns an empty result when it
 * fails. Exceptions are logged rather than rethrown, so callers get an empty list or null instead
 * of an error. The id-list lookup splits its input into chunks and runs one query per chunk
 * through a private helper.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    public class viewInvStoreQtyProductDetailsService : IPersistenceService<viewInvStoreQtyProductDetail>, IDisposable
    {
        /// <summary>
        /// The class holds no state, so there is nothing to release here.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns an empty list without logging anything when searchParams is not a
        /// viewInvStoreQtyProductDetailsSearchDTO.
        /// </summary>
        public EntityList<viewInvStoreQtyProductDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {

            EntityList<viewInvStoreQtyProductDetail> returnValue = new EntityList<viewInvStoreQtyProductDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnValue;
            }

            try
            {
                if (searchParams is DTO.viewInvStoreQtyProductDetailsSearchDTO)
                {
                    try
                    {
                        DTO.viewInvStoreQtyProductDetailsSearchDTO argument = searchParams as DTO.viewInvStoreQtyProductDetailsSearchDTO;

                        RdbQuery q = new RdbQuery(typeof(viewInvStoreQtyProductDetail));
                        // The company code clause is always added, so a search never spans
                        // companies. The optional clauses below are added only when their DTO
                        // field is set.
                        q.AddClause(viewInvStoreQtyProductDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, argument.CompanyCode);

                        // Zero or a negative group id means no group filter.
                        if (argument.InvGroupId > 0)
                        {
                            q.AddClause(viewInvStoreQtyProductDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, argument.InvGroupId);
                        }
                        if (!string.IsNullOrWhiteSpace(argument.Sku))
                        {
                            q.AddClause(viewInvStoreQtyProductDetailDataRow.SkuEntityColumn, EntityQueryOp.EQ, argument.Sku);
                        }
                        if (!string.IsNullOrWhiteSpace(argument.SkuExtended))
                        {
                            q.AddClause(viewInvStoreQtyProductDetailDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, argument.SkuExtended);
                        }
                        // GT keeps only rows modified strictly after the given date. A row stamped
                        // exactly at ModifyDate is left out.
                        if (argument.ModifyDate != null)
                        {
                            q.AddClause(viewInvStoreQtyProductDetailDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, argument.ModifyDate);
                        }
                        if (argument.NonReturnable != null)
                        {
                            q.AddClause(viewInvStoreQtyProductDetailDataRow.NonReturnableEntityColumn, EntityQueryOp.EQ, argument.NonReturnable);
                        }
                        // When false, this flag adds no clause, so inactive rows are included
                        // rather than filtered for.
                        if (argument.ExcludeInactive)
                        {
                            q.AddClause(viewInvStoreQtyProductDetailDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                        }
                        // Likewise, false here means no filter, not "only rows that disallow
                        // transfer".
                        if (argument.AllowOnTransfer)
                        {
                            q.AddClause(viewInvStoreQtyProductDetailDataRow.AllowOnTransferEntityColumn, EntityQueryOp.EQ, true);
                        }

                        // Pages are read at the DTO's PageSize with no overlap between pages, and
                        // are then gathered into one list below.
                        PagedRdbQuery pageQuery = new PagedRdbQuery(q)
                        {
                            PageSize = argument.PageSize,
                            PagesShouldOverlap = false
                        };

                        // If GetPages throws, the inner catch logs it and control falls through to
                        // the final return, which yields the still-empty list.
                        returnValue.AddRange(PmUtilities.GetPages<viewInvStoreQtyProductDetail>(manager, pageQuery, strategy, Int32.MaxValue));

                        return returnValue;
                    }
                    catch (Exception exc)
                    { logger.LogException(exc, string.Empty, string.Empty, string.Empty, loggingLevel); }
                }
            }
            catch (Exception e)
            { logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return returnValue;

        }

        /// <summary>
        /// Runs the caller's query as given and adds no filters of its own. On disconnection or an
        /// exception it returns a new empty list, never null.
        /// </summary>
        public EntityList<viewInvStoreQtyProductDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {

            EntityList<viewInvStoreQtyProductDetail> returnValue = new EntityList<viewInvStoreQtyProductDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnValue;
            }
            try
            {
                return PmUtilities.GetEntities<viewInvStoreQtyProductDetail>(manager, query, strategy);
            }
            catch (Exception e)
            { logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return returnValue;
        }

        /// <summary>
        /// Returns null both when the connection check fails and when the query throws. Otherwise
        /// it returns whatever GetEntity yields for the given strategy.
        /// </summary>
        public viewInvStoreQtyProductDetail GetById(PersistenceManager manager, Int64 Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery q = new RdbQuery(typeof(viewInvStoreQtyProductDetail));
                q.AddClause(viewInvStoreQtyProductDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewInvStoreQtyProductDetail>(q, strategy);
            }
            catch (Exception e)
            { logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel); }
            return null;
        }

        /// <summary>
        /// Behaves like ToEntityList, but reads the caller's paged query through GetPages with
        /// Int32.MaxValue as the last argument.
        /// </summary>
        public EntityList<viewInvStoreQtyProductDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewInvStoreQtyProductDetail> returnValue = new EntityList<viewInvStoreQtyProductDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnValue;
            }
            try
            {
                return PmUtilities.GetPages<viewInvStoreQtyProductDetail>(manager, query, strategy, Int32.MaxValue);
            }
            catch (Exception e)
            { logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel); }
            return returnValue;
        }

        /// <summary>
        /// Filters on the Id column and the given inventory group. A null list makes ToList throw,
        /// which is logged and yields an empty result. An empty list skips the loop and still
        /// issues one query with an empty id set.
        /// </summary>
        public EntityList<viewInvStoreQtyProductDetail> GetByProductIdList(PersistenceManager manager, List<long> productIdList, long invGroupId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewInvStoreQtyProductDetail> returnValue = new EntityList<viewInvStoreQtyProductDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnValue;
            }
            try
            {   
                // Caps how many ids go into each In clause.
                var maxSearchQty = 80;
                productIdList = productIdList.ToList();
                // This loop consumes a copy, so the caller's list is left unchanged. For example,
                // 200 ids are queried as 80, 80 and 40.
                while (productIdList.Count > maxSearchQty)
                {
                    var prodIdList_temp = productIdList.Take(maxSearchQty).ToList();
                    productIdList.RemoveRange(0, maxSearchQty);
                    returnValue.AddRange(GetByProductIdList_retrieve(manager, prodIdList_temp, invGroupId, logger, strategy, loggingLevel));
                }
                // Queries the remainder left after the loop, which holds between zero and 80 ids.
                returnValue.AddRange(GetByProductIdList_retrieve(manager, productIdList, invGroupId, logger, strategy, loggingLevel));
            }
            catch (Exception e)
            { logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel); }
            return returnValue;
        }
        /// <summary>
        /// Runs one chunk's query. Because the connection check repeats for each chunk, a dropped
        /// connection makes later chunks contribute nothing while earlier results are kept.
        /// </summary>
        private EntityList<viewInvStoreQtyProductDetail> GetByProductIdList_retrieve(PersistenceManager manager, List<long> productIdList, long invGroupId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewInvStoreQtyProductDetail> returnValue = new EntityList<viewInvStoreQtyProductDetail>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnValue;
            }
            try
            {
                RdbQuery q = new RdbQuery(typeof(viewInvStoreQtyProductDetail));
                // The In clause matches the Id column against every id in this chunk.
                q.AddClause(viewInvStoreQtyProductDetailDataRow.IdEntityColumn, EntityQueryOp.In, productIdList);
                q.AddClause(viewInvStoreQtyProductDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                return PmUtilities.GetEntities<viewInvStoreQtyProductDetail>(manager, q, strategy);
            }
            catch (Exception e)
            { logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel); }
            return returnValue;
        }
    }
}
