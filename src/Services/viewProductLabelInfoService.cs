/*
 * Reads rows of the viewProductLabelInfo entity through a PersistenceManager the caller passes in,
 * and returns them as entity lists or single entities. Each method either builds an RdbQuery for
 * that type or takes one from the caller, then hands it to PmUtilities to run with the caller's
 * QueryStrategy. GetByIdList splits its ids into batches and sends each batch through
 * GetByIdList_retrieve. SearchBy turns the filled-in fields of a label-info search DTO into
 * equality clauses. The class keeps no state between calls. Most methods log failures and return
 * an empty list rather than throwing, while GetById lets exceptions reach the caller.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models.Unmapped;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Each call receives its manager, logger and strategy as arguments, so one instance can serve
    /// any manager and any number of callers in sequence.
    /// </summary>
    public class viewProductLabelInfoService : EntityServices.Interfaces.IPersistenceService<RT2_5.Models.viewProductLabelInfo>
    {
        /// <summary>
        /// The class holds no fields, so there is nothing to release here.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Id is compared with the ProductId column, not a separate row key, so the result is the
        /// first row returned for that product. There is no try block, so query exceptions
        /// propagate to the caller. A null list from PmUtilities gives null, and so does an empty
        /// one.
        /// </summary>
        public RT2_5.Models.viewProductLabelInfo GetById(IdeaBlade.Persistence.PersistenceManager manager, long Id, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            // loggingLevel and logger are not used by this method; nothing is logged on any path.
            IdeaBlade.Persistence.Rdb.RdbQuery queryBuilder = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewProductLabelInfo));
            queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.ProductIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, Id);
            EntityList<RT2_5.Models.viewProductLabelInfo> result = PmUtilities.GetEntities<RT2_5.Models.viewProductLabelInfo>(manager, queryBuilder, strategy);
            return result != null ? result.FirstOrDefault() : null;
        }

        /// <summary>
        /// Splits ids into batches of at most 200 per query. The caller's list is left unchanged.
        /// For example, 450 ids run as 200, 200 and 50. With 200 or fewer ids there is one query.
        /// </summary>
        public EntityList<RT2_5.Models.viewProductLabelInfo> GetByIdList(
            PersistenceManager manager,
            List<long> ids,
            RT2_5.Models.Interfaces.ILoggingService logger,
            QueryStrategy strategy,
            ExCoreInfo exCoreInfo)
        {
            // Batches are appended in order. If a later step throws, the rows already gathered are
            // still returned after the exception is logged.
            EntityList<RT2_5.Models.viewProductLabelInfo> result = new EntityList<RT2_5.Models.viewProductLabelInfo>();
            try
            {
                const int takeLimit = 200;
                // The copy is what lets RemoveRange below shrink the list without touching the
                // caller's list. A null ids throws here, and the catch below turns that into an
                // empty result.
                ids = ids.ToList();
                // The test is strictly greater, so a count that is an exact multiple leaves a full
                // batch for the call after the loop. For example, 400 ids run as 200 inside the
                // loop and 200 after it, with no trailing empty query; 401 ids run as 200, 200 and
                // 1.
                while (ids.Count > takeLimit)
                {
                    List<long> idsSmall = ids.Take(takeLimit).ToList();
                    // The batch is removed from the front only after it has been copied, so the
                    // next Take starts at the first id not yet queried.
                    ids.RemoveRange(0, takeLimit);
                    result.AddRange(GetByIdList_retrieve(manager, idsSmall, logger, strategy, exCoreInfo));
                }
                // This sends whatever remains, which is 1 to 200 ids, or an empty list when the
                // caller passed none.
                result.AddRange(GetByIdList_retrieve(manager, ids, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // This uses the ExCoreInfo overload of LogException, not the loggingLevel form
                // used by the other methods.
                logger.LogException(ex, exCoreInfo);
            }


            return result;
        }
        /// <summary>
        /// Runs one In query for a single batch. Its own catch logs any failure, so a failing batch
        /// adds an empty list and GetByIdList goes on to the next batch.
        /// </summary>
        private EntityList<RT2_5.Models.viewProductLabelInfo> GetByIdList_retrieve(
            PersistenceManager manager,
            List<long> ids,
            RT2_5.Models.Interfaces.ILoggingService logger,
            QueryStrategy strategy,
            ExCoreInfo exCoreInfo)
        {
            EntityList<RT2_5.Models.viewProductLabelInfo> result = new EntityList<RT2_5.Models.viewProductLabelInfo>();
            try
            {
                IdeaBlade.Persistence.Rdb.RdbQuery queryBuilder = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewProductLabelInfo));

                // EntityQueryOp.In matches ProductId against every id in the list, so one round
                // trip returns the rows for the whole batch.
                queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.ProductIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.In, ids);

                result = PmUtilities.GetEntities<RT2_5.Models.viewProductLabelInfo>(manager, queryBuilder, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }


            return result;
        }
        /// <summary>
        /// Only a viewProductLabelInfoSearchDTO is recognised. Any other object, or null, skips the
        /// query and returns the empty list created above.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductLabelInfo> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, EntityServices.Interfaces.IDataTransmissionObject searchParams, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductLabelInfo> result = new EntityList<RT2_5.Models.viewProductLabelInfo>();
            try
            {
                if (searchParams is EntityServices.DTO.viewProductLabelInfoSearchDTO)
                {
                    EntityServices.DTO.viewProductLabelInfoSearchDTO input = searchParams as EntityServices.DTO.viewProductLabelInfoSearchDTO;
                    IdeaBlade.Persistence.Rdb.RdbQuery queryBuilder = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(RT2_5.Models.viewProductLabelInfo));

                    // Each string field adds a clause only when it holds a non-whitespace value,
                    // so blank or whitespace-only fields do not filter. Matching is by equality
                    // (EQ), not substring.
                    if (!string.IsNullOrWhiteSpace(input.Sku))
                    {
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.SkuEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.Sku);
                    }
                    if (!string.IsNullOrWhiteSpace(input.SkuExtended))
                    {
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.SkuExtendedEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.SkuExtended);
                    }
                    if (!string.IsNullOrWhiteSpace(input.Description))
                    {
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.DescriptionEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.Description);
                    }
                    if (!string.IsNullOrWhiteSpace(input.Description2))
                    {
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.Description2EntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.Description2);
                    }
                    if (!string.IsNullOrWhiteSpace(input.Description3))
                    {
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.Description3EntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.Description3);
                    }
                    if (!string.IsNullOrWhiteSpace(input.Description4))
                    {
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.Description4EntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.Description4);
                    }
                    if (!string.IsNullOrWhiteSpace(input.Size1))
                    {
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.Size1EntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.Size1);
                    }
                    if (!string.IsNullOrWhiteSpace(input.Size2))
                    {
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.Size2EntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.Size2);
                    }
                    if (!string.IsNullOrWhiteSpace(input.Color))
                    {
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.ColorEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.Color);
                    }
                    if (!string.IsNullOrWhiteSpace(input.Department))
                    {
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.DepartmentEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.Department);
                    }
                    if (!string.IsNullOrWhiteSpace(input.Category))
                    {
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.CategoryEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.Category);
                    }
                    if (!string.IsNullOrWhiteSpace(input.Subcategory))
                    {
                        // The DTO property is Subcategory, but the data-row column is
                        // SubCategoryEntityColumn.
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.SubCategoryEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.Subcategory);
                    }
                    if (!string.IsNullOrWhiteSpace(input.PrimaryVendor))
                    {
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.PrimaryVendorEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.PrimaryVendor);
                    }
                    if (!string.IsNullOrWhiteSpace(input.Brand))
                    {
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.BrandEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.Brand);
                    }
                    // Zero or a negative value leaves the layout unfiltered, so a LabelLayoutId of
                    // 0 cannot be searched for.
                    if (input.LabelLayoutId > 0)
                    {
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.LabelLayoutIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.LabelLayoutId);
                    }
                    // Inactive is nullable. Null returns rows of either state, while true or false
                    // filters to that value.
                    if (input.Inactive.HasValue)
                    {
                        queryBuilder.AddClause(RT2_5.Models.viewProductLabelInfoDataRow.InactiveEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, input.Inactive);
                    }

                    // If no field was set, the query has no clauses and runs unfiltered over the
                    // view.
                    result = PmUtilities.GetEntities<RT2_5.Models.viewProductLabelInfo>(manager, queryBuilder, strategy);
                }
            }
            catch (Exception ex)
            {
                // The result is assigned last, so after a failure the caller still receives the
                // empty list created at the start.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }


            return result;
        }

        /// <summary>
        /// Runs a query the caller built, with no connection check first. A failure is logged and
        /// gives an empty list.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductLabelInfo> ToEntityList(IdeaBlade.Persistence.PersistenceManager manager, RT2_5.Models.Interfaces.ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, IdeaBlade.Persistence.QueryStrategy strategy, string loggingLevel)
        {
            IdeaBlade.Persistence.EntityList<RT2_5.Models.viewProductLabelInfo> result = new EntityList<RT2_5.Models.viewProductLabelInfo>();
            try
            {
                result = PmUtilities.GetEntities<RT2_5.Models.viewProductLabelInfo>(manager, query, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }


            return result;
        }

        /// <summary>
        /// Checks the connection through PmUtilities before querying. When the manager is not
        /// connected, it logs an info message and returns an empty list.
        /// </summary>
        public EntityList<viewProductLabelInfo> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewProductLabelInfo>();
            }
            try
            {
                // GetPages is called here without the int.MaxValue argument that the BPC and promo
                // services pass.
                return PmUtilities.GetPages<viewProductLabelInfo>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            // This is reached only after a logged exception and gives the caller a fresh empty
            // list.
            return new EntityList<viewProductLabelInfo>();
        }
    }
}
