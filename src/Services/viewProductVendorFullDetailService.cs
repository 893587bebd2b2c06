/*
 * Reads rows of the viewProductVendorFullDetail view through IdeaBlade RdbQuery objects, filtered
 * by company, vendor, product id, SKU or the primary-vendor flag. Lookups that take a list split
 * it into fixed-size batches (20 product ids or 10 SKUs) and send each batch to a private
 * _retrieve helper, which builds one query and returns its rows; the public method appends each
 * batch's rows to one result. Query execution is wrapped in try/catch, so a failure is logged
 * through the supplied ILoggingService and the caller gets an empty or partial list instead of an
 * exception. The manager, logger and strategy arrive as arguments on each call.
 */
using EntityServices.Interfaces;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using System;
using System.Collections.Generic;
using EntityServices.Utilities;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Has no fields, so nothing carries over between calls; every query method works only from its
    /// arguments.
    /// </summary>
    public class viewProductVendorFullDetailService : IPersistenceService<viewProductVendorFullDetail>
    {
        /// <summary>
        /// Left empty because the service owns no fields or resources to release.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Filters on the product's company code only, calling the manager directly. When the
        /// manager is not connected, no query runs and control falls through to an empty list. A
        /// query failure is logged at loggingLevel and also yields an empty list, so a caller
        /// cannot tell no rows from not connected or failed.
        /// </summary>
        public EntityList<viewProductVendorFullDetail> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewProductVendorFullDetail));
                    query.AddClause(viewProductVendorFullDetailDataRow.ProductCompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return manager.GetEntities<viewProductVendorFullDetail>(query, strategy);
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewProductVendorFullDetail>();
        }

        /// <summary>
        /// Returns rows for the given product ids that belong to one vendor, querying 20 ids at a
        /// time. For example, 45 ids give queries of 20, 20 and 5, and exactly 20 ids give a single
        /// query, because the loop runs only while more than 20 remain.
        /// </summary>
        public EntityList<viewProductVendorFullDetail> GetByProductIdListVendor(PersistenceManager manager, List<long> productIds, long vendorId, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewProductVendorFullDetail> entityList = new EntityList<viewProductVendorFullDetail>();
            try
            {
                int iSkip = 20;
                // ToList makes a new list, so RemoveRange below trims the copy and not the
                // caller's list. A null list throws here; that exception is caught below, giving
                // an empty result.
                productIds = productIds.ToList();
                while (productIds.Count > iSkip)
                {
                    // Take must run before RemoveRange; in the other order the first 20 ids would
                    // be discarded and never queried.
                    List<long> productIdsToUse = productIds.Take(iSkip).ToList();
                    productIds.RemoveRange(0, iSkip);
                    // The helper catches and logs its own failures, so a failed batch adds no rows
                    // while later batches still run. The result can then be partial, and only the
                    // log shows it.
                    entityList.AddRange(GetByProductIdListVendor_retrieve(manager, productIdsToUse, vendorId, logger, queryStrategy, exCoreInfo));
                }
                // Always runs for whatever is left after the loop, including an empty remainder,
                // for example when the input was empty.
                entityList.AddRange(GetByProductIdListVendor_retrieve(manager, productIds, vendorId, logger, queryStrategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return entityList;
        }
        /// <summary>
        /// Builds one query that needs both conditions: product id in this batch and vendor id
        /// equal to vendorId. It runs through PmUtilities.GetEntities and returns an empty list if
        /// the query throws.
        /// </summary>
        private EntityList<viewProductVendorFullDetail> GetByProductIdListVendor_retrieve(PersistenceManager manager, List<long> productIds, long vendorId, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewProductVendorFullDetail> entities = new EntityList<viewProductVendorFullDetail>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewProductVendorFullDetail));
                query.AddClause(viewProductVendorFullDetailDataRow.ProductIdEntityColumn, EntityQueryOp.In, productIds);
                query.AddClause(viewProductVendorFullDetailDataRow.ProductVendorVendorIdEntityColumn, EntityQueryOp.EQ, vendorId);
                entities = PmUtilities.GetEntities<viewProductVendorFullDetail>(manager, query, queryStrategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return entities;
        }

        /// <summary>
        /// Same batching of 20 as the vendor variant, leaving the caller's list unchanged, but it
        /// keeps only rows flagged as the primary vendor.
        /// </summary>
        public EntityList<viewProductVendorFullDetail> GetByProductIdListPrimary(PersistenceManager manager, List<long> productIds, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewProductVendorFullDetail> entityList = new EntityList<viewProductVendorFullDetail>();
            try
            {
                int iSkip = 20;
                productIds = productIds.ToList();
                while (productIds.Count > iSkip)
                {
                    List<long> productIdsToUse = productIds.Take(iSkip).ToList();
                    productIds.RemoveRange(0, iSkip);
                    entityList.AddRange(GetByProductIdListPrimary_retrieve(manager, productIdsToUse, logger, queryStrategy, exCoreInfo));
                }
                entityList.AddRange(GetByProductIdListPrimary_retrieve(manager, productIds, logger, queryStrategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return entityList;
        }
        /// <summary>
        /// Matches the vendor helper, but its second clause requires the primary-vendor flag to be
        /// true instead of matching a vendor. No company clause is added, so only the product ids
        /// limit the rows.
        /// </summary>
        private EntityList<viewProductVendorFullDetail> GetByProductIdListPrimary_retrieve(PersistenceManager manager, List<long> productIds, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewProductVendorFullDetail> entities = new EntityList<viewProductVendorFullDetail>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewProductVendorFullDetail));
                query.AddClause(viewProductVendorFullDetailDataRow.ProductIdEntityColumn, EntityQueryOp.In, productIds);
                query.AddClause(viewProductVendorFullDetailDataRow.ProductVendorIsPrimaryVendorEntityColumn, EntityQueryOp.EQ, true);
                entities = PmUtilities.GetEntities<viewProductVendorFullDetail>(manager, query, queryStrategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return entities;
        }

        /// <summary>
        /// Loads the primary-vendor rows for the company in exCoreInfo.CompanyCode, in
        /// non-overlapping pages of 5000 rows, and appends each page's rows to one list.
        /// </summary>
        public EntityList<viewProductVendorFullDetail> GetByIsPrimaryVendor(PersistenceManager manager, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewProductVendorFullDetail> entities = new EntityList<viewProductVendorFullDetail>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewProductVendorFullDetail));
                query.AddClause(viewProductVendorFullDetailDataRow.ProductCompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);
                query.AddClause(viewProductVendorFullDetailDataRow.ProductVendorIsPrimaryVendorEntityColumn, EntityQueryOp.EQ, true);
                var pagedQuery = new PagedRdbQuery(query) { PageSize = 5000, PagesShouldOverlap = false };
                // Because this is a do-while, the current page is fetched before IsLastPage is
                // first checked, so at least one page is always requested. NextPage moves the
                // query forward before that check.
                do
                {
                    entities.AddRange(PmUtilities.GetEntities<viewProductVendorFullDetail>(manager, pagedQuery, queryStrategy));
                    pagedQuery.NextPage();
                } while (!pagedQuery.IsLastPage);
            }
            catch (Exception ex)
            {
                // If a later page fails, the rows already added from earlier pages stay in
                // entities and are returned with it.
                logger.LogException(ex, exCoreInfo);
            }
            return entities;
        }

        /// <summary>
        /// Batches of 10 SKU strings per query, all restricted to one company and one vendor. For
        /// example, 25 SKUs become queries of 10, 10 and 5. The caller's list is left unchanged, as
        /// with the product-id lists.
        /// </summary>
        public EntityList<viewProductVendorFullDetail> GetBySkuExtendedList(PersistenceManager manager, long companyCode, long vendorId, List<string> skuExtendeds, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorFullDetail> entityList = new EntityList<viewProductVendorFullDetail>();
            try
            {
                int iSkip = 10;
                // Copies the list for the same reason as the product-id lookups, so batching never
                // shortens the caller's SKU list.
                skuExtendeds = skuExtendeds.ToList();
                while (skuExtendeds.Count > iSkip)
                {
                    List<string> productIdsToUse = skuExtendeds.Take(iSkip).ToList();
                    skuExtendeds.RemoveRange(0, iSkip);
                    entityList.AddRange(GetBySkuExtendedList_retrieve(manager, companyCode, vendorId, productIdsToUse, logger, strategy, loggingLevel));
                }
                entityList.AddRange(GetBySkuExtendedList_retrieve(manager, companyCode, vendorId, skuExtendeds, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entityList;
        }

        /// <summary>
        /// Joins three conditions with AND: the company code, the vendor id, and SKU in this batch
        /// of at most 10 strings. A failure is logged at loggingLevel and returns an empty list for
        /// this batch only.
        /// </summary>
        private EntityList<viewProductVendorFullDetail> GetBySkuExtendedList_retrieve(PersistenceManager manager, long companyCode, long vendorId, List<string> skuExtendeds, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorFullDetail> entities = new EntityList<viewProductVendorFullDetail>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewProductVendorFullDetail));
                query.AddClause(viewProductVendorFullDetailDataRow.ProductCompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                query.AddClause(viewProductVendorFullDetailDataRow.ProductVendorVendorIdEntityColumn, EntityQueryOp.EQ, vendorId);
                query.AddClause(viewProductVendorFullDetailDataRow.ProductSkuExtendedEntityColumn, EntityQueryOp.In, skuExtendeds);
                entities = PmUtilities.GetEntities<viewProductVendorFullDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }

        public EntityList<viewProductVendorFullDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorFullDetail> entities = new EntityList<viewProductVendorFullDetail>();
            // The connection check sits outside the try. When the manager is not connected, an
            // info message is logged and an empty list is returned before any query is built.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }
            try
            {
                // Any other DTO type skips the query and returns the empty list, and nothing is
                // logged.
                if (searchParams is EntityServices.DTO.viewProductVendorFullDetailSearchDTO)
                {
                    EntityServices.DTO.viewProductVendorFullDetailSearchDTO refParams = searchParams as EntityServices.DTO.viewProductVendorFullDetailSearchDTO;
                    try
                    {

                        RdbQuery query = new RdbQuery(typeof(viewProductVendorFullDetail));
                        // The company clause is always added. The SKU and vendor clauses below
                        // only narrow the result further.
                        query.AddClause(viewProductVendorFullDetailDataRow.ProductCompanyCodeEntityColumn, EntityQueryOp.EQ, refParams.CompanyCode);
                        // A null, empty or whitespace-only SKU counts as absent. A present SKU
                        // must match exactly, because the clause uses EQ.
                        if (!String.IsNullOrWhiteSpace(refParams.SkuExtended))
                        {
                            query.AddClause(viewProductVendorFullDetailDataRow.ProductSkuExtendedEntityColumn, EntityQueryOp.EQ, refParams.SkuExtended);
                        }
                        // A VendorId of zero or below adds no vendor clause, so rows from every
                        // vendor of the company match.
                        if (refParams.VendorId > 0)
                        {
                            query.AddClause(viewProductVendorFullDetailDataRow.ProductVendorVendorIdEntityColumn, EntityQueryOp.EQ, refParams.VendorId);
                        }
                        // The page size comes straight from the DTO. Reading the pages is left to
                        // PmUtilities.GetPages.
                        var prdbQuery = new PagedRdbQuery(query) { PageSize = refParams.PageSize, PagesShouldOverlap = false };
                        entities.AddRange(PmUtilities.GetPages<viewProductVendorFullDetail>(manager, prdbQuery, strategy));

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
            return entities;
        }

        /// <summary>
        /// Runs the caller's query unchanged. Any failure is logged at loggingLevel and gives an
        /// empty list.
        /// </summary>
        public EntityList<viewProductVendorFullDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorFullDetail> entities = new EntityList<viewProductVendorFullDetail>();
            try
            {
                entities = PmUtilities.GetEntities<viewProductVendorFullDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return entities;
        }

        public viewProductVendorFullDetail GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The view has no key column, so there is no row to find by Id.
            return null;
        }

        /// <summary>
        /// Checks the connection through PmUtilities.IsConnected, which is also given the logger.
        /// It then logs its own info message and returns an empty list when not connected.
        /// </summary>
        public EntityList<viewProductVendorFullDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewProductVendorFullDetail>();
            }
            try
            {
                // Returns the list built by GetPages. If it throws, the exception is logged and a
                // new empty list is returned.
                return PmUtilities.GetPages<viewProductVendorFullDetail>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewProductVendorFullDetail>();
        }
    }
}
