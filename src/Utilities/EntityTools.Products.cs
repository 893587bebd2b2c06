/*
 * Product, inventory-detail and Shopify-order lookups built on an IdeaBlade PersistenceManager,
 * plus a price-rounding helper and a routine that finds or creates the company's FLASH product.
 * Most methods either build an RdbQuery and run it through the manager or PmUtilities.GetEntities,
 * or fill a search DTO and hand it to a generated service created in a using block. Failure
 * handling differs from method to method: some return null, some an empty list, some log through
 * the supplied logger, and some let exceptions propagate. Callers must check the specific method
 * before relying on a non-null result. The two paged methods first load rows into the manager's
 * cache, then return a cache-only query for the same filter.
 */
using EntityServices.DTO;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Extensions;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Utilities
{
    public static partial class EntityTools
    {
        /// <summary>
        /// Runs one IN query per batch produced by ids.Batch(80) instead of a single query over
        /// every id. Each batch's rows are appended to one list, so the caller gets a single
        /// combined result.
        /// </summary>
        public static EntityList<viewProductBasic> GetViewProductBasicByIds(PersistenceManager persistenceManager, List<long> ids, QueryStrategy strategy)
        {

            EntityList<viewProductBasic> ent = new EntityList<viewProductBasic>();
            foreach (var batch in ids.Batch(80))
            {
                RdbQuery query = new RdbQuery(typeof(viewProductBasic));
                query.AddClause(viewProductBasicDataRow.IdEntityColumn, EntityQueryOp.In, batch);
                // Each batch's rows are added to the shared list in batch order. The list is not
                // re-sorted, so results follow batch order rather than the order of the ids.
                ent.AddRange(PmUtilities.GetEntities<viewProductBasic>(persistenceManager, query, strategy, 1));
            }

            return ent;

        }
        /// <summary>
        /// Unlike GetViewProductBasicByIds, every id goes into one IN clause with no batching, so
        /// the whole list reaches a single query. The filter is on ProductId, so a product can
        /// contribute more than one row.
        /// </summary>
        public static EntityList<viewProductPriceById> GetViewProductPricesByIds(PersistenceManager persistenceManager, List<long> ids, QueryStrategy strategy)
        {

            EntityList<viewProductPriceById> ent = new EntityList<viewProductPriceById>();

            using (viewProductPriceByIdService vppsvc = new viewProductPriceByIdService())
            {
                RdbQuery query = new RdbQuery(typeof(viewProductPriceById));
                query.AddClause(viewProductPriceByIdDataRow.ProductIdEntityColumn, EntityQueryOp.In, ids);
                ent.AddRange(PmUtilities.GetEntities<viewProductPriceById>(persistenceManager, query, strategy, 1));
            }

            return ent;

        }
        /// <summary>
        /// Filters on ProductId rather than the view's own Id. Every barcode row of each listed
        /// product is returned, so one product can yield several rows.
        /// </summary>
        public static EntityList<viewProductBarcode> GetViewProductBarcodesByIds(PersistenceManager persistenceManager, List<long> ids, QueryStrategy strategy)
        {

            EntityList<viewProductBarcode> ent = new EntityList<viewProductBarcode>();

            using (viewProductBarcodeService vbsvc = new viewProductBarcodeService())
            {
                RdbQuery query = new RdbQuery(typeof(viewProductBarcode));
                query.AddClause(viewProductBarcodeDataRow.ProductIdEntityColumn, EntityQueryOp.In, ids);
                ent.AddRange(PmUtilities.GetEntities<viewProductBarcode>(persistenceManager, query, strategy, 1));
            }

            return ent;

        }

        /// <summary>
        /// Delegates to viewProductCatalogService.GetByIdList. ids.ToList() passes a new list
        /// copied from the caller's list. No exception handling here, so service failures reach the
        /// caller.
        /// </summary>
        public static EntityList<viewProductCatalog> GetViewProductsByIds(PersistenceManager persistenceManager, List<long> ids, QueryStrategy strategy, LoggingService logger, ExCoreInfo exCoreInfo)
        {
            EntityList<viewProductCatalog> results = new EntityList<viewProductCatalog>();

            using (viewProductCatalogService svc = new viewProductCatalogService())
            {
                results.AddRange(svc.GetByIdList(persistenceManager, ids.ToList(), logger, strategy, exCoreInfo));
            }

            return results;
        }
        /// <summary>
        /// Wraps the transaction id in a search DTO for the stored-procedure service. Only
        /// exCoreInfo.LoggingLevel is passed on, not the whole ExCoreInfo.
        /// </summary>
        public static EntityList<procGetProductsByTransactionId> ProcGetProductsByTransactionId(PersistenceManager persistenceManager, long id, QueryStrategy strategy, LoggingService logger, ExCoreInfo exCoreInfo)
        {
            EntityList<procGetProductsByTransactionId> results = new EntityList<procGetProductsByTransactionId>();

            using (procGetProductsByTransactionIdService svc = new procGetProductsByTransactionIdService())
            {
                results.AddRange(svc.SearchBy(persistenceManager, new procGetProductsByTransactionIdSearchDTO { Id = id }, logger, strategy, exCoreInfo.LoggingLevel));
            }

            return results;
        }

        /// <summary>
        /// The product comes from ProductService.GetById called with productId, logger and
        /// loggingLevel. The overload without logging parameters calls the shorter GetById.
        /// </summary>
        public static Product GetProductById(PersistenceManager manager, QueryStrategy strategy, long productId, ILoggingService logger, string loggingLevel)
        {
            using (ProductService svc = new ProductService())
            {
                RdbQuery query = new RdbQuery(typeof(Product));
                query.AddClause(ProductDataRow.IdEntityColumn, EntityQueryOp.EQ, productId);
                return svc.GetById(manager, productId, logger, strategy, loggingLevel);
            }
        }
        /// <summary>
        /// Returns what the catalog service's GetById_Paged yields for productId. No exception
        /// handling is added here.
        /// </summary>
        public static viewProductCatalog GetViewProductById(PersistenceManager manager, QueryStrategy strategy, long productId, ILoggingService logger, string loggingLevel)
        {
            using (viewProductCatalogService svc = new viewProductCatalogService())
            {
                return svc.GetById_Paged(manager, productId, logger, strategy, loggingLevel);
            }
        }
        /// <summary>
        /// Queries viewCompanyProductSearch directly through the manager by its ProductId column.
        /// Any exception is swallowed and turned into null with nothing logged, so callers cannot
        /// tell a failure apart from a null result.
        /// </summary>
        public static viewCompanyProductSearch GetViewProductById_NoQueue(PersistenceManager manager, QueryStrategy strategy, long productId)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewCompanyProductSearch));
                query.AddClause(viewCompanyProductSearchDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);
                return manager.GetEntity<viewCompanyProductSearch>(query, strategy);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Filters on the lookup view's Id column and has no try/catch, so query errors reach the
        /// caller.
        /// </summary>
        public static viewProductCatalogLookup GetViewProductById_Lookup(PersistenceManager manager, QueryStrategy strategy, long productId)
        {
            RdbQuery query = new RdbQuery(typeof(viewProductCatalogLookup));
            query.AddClause(viewProductCatalogLookupDataRow.IdEntityColumn, EntityQueryOp.EQ, productId);
            return manager.GetEntity<viewProductCatalogLookup>(query, strategy);
        }

        /// <summary>
        /// Set version of GetViewProductById_NoQueue. All productIds go into one IN clause, and any
        /// exception yields an empty list without logging.
        /// </summary>
        public static EntityList<viewCompanyProductSearch> GetViewCompanyProductSearch(PersistenceManager manager, QueryStrategy strategy, List<long> productIds)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewCompanyProductSearch));
                query.AddClause(viewCompanyProductSearchDataRow.ProductIdEntityColumn, EntityQueryOp.In, productIds);
                return PmUtilities.GetEntities<viewCompanyProductSearch>(manager, query, strategy, 1);
            }
            catch
            {
                return new EntityList<viewCompanyProductSearch>();
            }
        }

        /// <summary>
        /// Same lookup as the logging overload, but calls the GetById overload that takes no logger
        /// or logging level.
        /// </summary>
        public static Product GetProductById(PersistenceManager manager, QueryStrategy strategy, long productId)
        {
            using (ProductService svc = new ProductService())
            {
                RdbQuery query = new RdbQuery(typeof(Product));
                query.AddClause(ProductDataRow.IdEntityColumn, EntityQueryOp.EQ, productId);
                return svc.GetById(manager, productId, strategy);
            }
        }
        /// <summary>
        /// Matches only on SkuExtended with no company filter, so if several companies share an
        /// extended SKU the first row returned wins. A failed search is logged and gives null; a
        /// null result from SearchBy also gives null through the ?. operator.
        /// </summary>
        public static Product GetProductBySkuExtended(PersistenceManager manager, QueryStrategy strategy, string skuExtended, ILoggingService logger, string loggingLevel)
        {
            try
            {
                using (ProductService svc = new ProductService())
                {
                    var prods = svc.SearchBy(manager, new ProductSearchDTO(5000, 1000) { SkuExtended = skuExtended }, logger, strategy, loggingLevel);
                    return prods?.FirstOrDefault();
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }
        /// <summary>
        /// Company-scoped and excluding inactive products. There is no try/catch, so exceptions
        /// propagate. GetOrCreateFlashProduct depends on this overload.
        /// </summary>
        public static Product GetProductBySkuExtended(PersistenceManager manager, QueryStrategy strategy, long companyCode, string skuExtended)
        {
            using (ProductService svc = new ProductService())
            {
                var prods = svc.SearchBy(manager, new ProductSearchDTO(5000, 1000) { SkuExtended = skuExtended, CompanyCode = companyCode, ExcludeInactive = true }, strategy);
                return prods?.FirstOrDefault();
            }
        }

        /// <summary>
        /// Requires both the inventory group id and the product id to match. Returns the first row,
        /// or null when the result is null or empty.
        /// </summary>
        public static viewInvStoreQtyProductDetail GetInvStoreQtyFullDetail(PersistenceManager manager, QueryStrategy strategy, long invGroupId, long productId)
        {
            RdbQuery query = new RdbQuery(typeof(viewInvStoreQtyProductDetail));
            query.AddClause(viewInvStoreQtyProductDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
            query.AddClause(viewInvStoreQtyProductDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, productId);
            var results = PmUtilities.GetEntities<viewInvStoreQtyProductDetail>(manager, query, strategy, 1);
            return results?.FirstOrDefault();
        }

        /// <summary>
        /// Returns every product matching the SKU within the company. On an exception it logs and
        /// returns null rather than an empty list, so callers must check for null.
        /// </summary>
        public static EntityList<Product> GetProductsBySku(PersistenceManager manager, QueryStrategy strategy, long companyCode, string sku, ILoggingService logger, string loggingLevel)
        {
            try
            {
                using (ProductService svc = new ProductService())
                {
                    var prods = svc.SearchBy(manager, new ProductSearchDTO(5000, 1000) { Sku = sku, CompanyCode = companyCode }, logger, strategy, loggingLevel);
                    return prods;
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// The search itself is logged through LoggingService.Instance; the logger parameter is
        /// used only in the catch. A failure yields an empty list, never null.
        /// </summary>
        public static EntityList<procGetStyleBySkuAndInvGroup> GetStyleBySku(PersistenceManager persistenceManager, string sku, long invGroupId, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            try
            {
                using (procGetStyleBySkuAndInvGroupService svc = new procGetStyleBySkuAndInvGroupService())
                {
                    return svc.SearchBy(persistenceManager, new procGetStyleBySkuAndInvGroupSearchDTO { Sku = sku, InvGroupId = invGroupId }, LoggingService.Instance, queryStrategy, exCoreInfo);
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }

            return new EntityList<RT2_5.Models.procGetStyleBySkuAndInvGroup>();
        }

        /// <summary>
        /// Filters by SKU and excludes inactive rows but does not restrict by company. Logs and
        /// returns null on an exception.
        /// </summary>
        public static EntityList<viewProductCatalog> GetViewProductCatalogBySku(PersistenceManager manager, QueryStrategy strategy, string sku, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                using (viewProductCatalogService svc = new viewProductCatalogService())
                {
                    var dto = new viewProductCatalogSearchDTO
                    {
                        Sku = sku,
                        ExcludeInactive = true
                    };

                    return svc.SearchBy(manager, dto, logger, strategy, exCoreInfo.LoggingLevel);
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }

            return null;
        }
        public static EntityList<viewProductMinimal> GetViewProductMinimalBySkuExt(PersistenceManager manager, QueryStrategy strategy, string skuExt, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // A null, empty or whitespace-only extended SKU returns null before any service is
                // created or query is run.
                if (string.IsNullOrWhiteSpace(skuExt)) return null;

                using (viewProductMinimalService svc = new viewProductMinimalService())
                {
                    var dto = new viewProductMinimalSearchDTO
                    {
                        SkuExtended = skuExt,
                    };

                    return svc.SearchBy(manager, dto, logger, strategy, exCoreInfo.LoggingLevel);
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }

            return null;
        }
        /// <summary>
        /// Single-row lookup by the view's Id column. An exception is logged through exCoreInfo and
        /// null is returned.
        /// </summary>
        public static viewProductMinimal GetViewProductMinimalByProductId(PersistenceManager manager, QueryStrategy strategy, long productId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewProductMinimal));
                query.AddClause(viewProductMinimalDataRow.IdEntityColumn, EntityQueryOp.EQ, productId);
                return manager.GetEntity<viewProductMinimal>(query, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }
            return null;
        }
        public static EntityList<viewProductMinimal> GetViewProductMinimalBySkuAndOptions_Exact(PersistenceManager manager, QueryStrategy strategy, string sku, string color, string size1, string size2, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // Only the SKU is checked for blanks. Color, size1 and size2 are used as given, so
                // an empty string is matched as an empty value.
                if (string.IsNullOrWhiteSpace(sku)) return null;

                using (viewProductMinimalService svc = new viewProductMinimalService())
                {
                    RdbQuery query = new RdbQuery(typeof(viewProductMinimal));
                    // The four EQ clauses must all match for a row to be returned, so a product
                    // differing in any of color or sizes is excluded.
                    query.AddClause(viewProductMinimalDataRow.SkuEntityColumn, EntityQueryOp.EQ, sku);
                    query.AddClause(viewProductMinimalDataRow.ColorEntityColumn, EntityQueryOp.EQ, color);
                    query.AddClause(viewProductMinimalDataRow.Size1EntityColumn, EntityQueryOp.EQ, size1);
                    query.AddClause(viewProductMinimalDataRow.Size2EntityColumn, EntityQueryOp.EQ, size2);

                    return svc.ToEntityList(manager, logger, query, strategy, exCoreInfo.LoggingLevel);
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }

            return null;
        }

        /// <summary>
        /// Looks up the company's active product with extended SKU "FLASH" and creates and saves
        /// one if it is not found. Because the lookup excludes inactive products, an existing but
        /// inactive FLASH product is not reused, and a new one is created.
        /// </summary>
        public static Product GetOrCreateFlashProduct(PersistenceManager manager, QueryStrategy strategy, long companyCode, long employeeId, ProductStatus productStatus, Department dept, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var flash = GetProductBySkuExtended(manager, strategy, companyCode, "FLASH");
            // Both a null reference and an IdeaBlade null entity count as not found.
            if (flash == null || flash.IsNullEntity)
            {
                // create product record
                flash = Product.Create(manager, "Flash Item", "FLASH", "FLASH", companyCode, employeeId);
                // The created product is a non-inventory, price-changeable, non-discountable item
                // hidden from the web. It is flagged as a flash item with the given status and
                // department.
                flash.IsFlashItem = true;
                flash.IsNonInventory = true;
                flash.AllowPriceChange = true;
                flash.AllowPriceLevels = false;
                flash.ApplyRestockingFee = false;
                flash.NonReturnable = false;
                flash.Nondiscount = true;
                flash.NonCommission = false;
                flash.ProductStatus = productStatus;
                flash.Department = dept;
                flash.Description = "Flash Product";
                flash.EnforceSN = false;
                flash.IsWebFeatured = false;
                flash.IsWebItem = false;
                flash.IsWebPublished = false;

                // Created after Product.Create so flash.Id and flash.SkuExtended are available;
                // the barcode therefore carries the new product's id and its extended SKU.
                var flashBarcode = ProductBarcode.Create(manager, companyCode, flash.Id, flash.SkuExtended, logger, exCoreInfo.LoggingLevel);
                // The product and its barcode go to the database in one SaveChanges call rather
                // than two separate saves.
                manager.SaveChanges(new EntityList<Entity> { flash, flashBarcode });

            }
            return flash;
        }

        /// <summary>
        /// Rounds a price up to a fixed cents ending. With RoundToNearest 0.99: 12.30 becomes
        /// 12.99, and 12.00 also becomes 12.99. With 0.50: 7.75 has a fraction above 0.50, so it
        /// becomes 8.50.
        /// </summary>
        public static decimal GetPriceLevelValueRounded(GetPriceLevelFormula formula, decimal value)
        {
            // Rounding to two places happens before the fraction is taken. decimal Math.Round uses
            // banker's rounding, so 12.345 becomes 12.34 and 12.355 becomes 12.36.
            value = Math.Round(value, 2);
            // A RoundToNearest of zero means plain ceiling: 12.01 becomes 13, while 12.00 stays
            // 12.
            if (formula.RoundToNearest == 0)
            { return Math.Ceiling(value); }
            // Truncate moves toward zero, so for -3.25 the whole part is -3 and the fraction
            // -0.25. With 0.99 that fraction is at or below the target, giving -3 + 0.99 = -2.01.
            decimal whole = decimal.Truncate(value);
            decimal dec = value - whole;
            if (dec <= formula.RoundToNearest)
            {
                value = whole + formula.RoundToNearest;
            }
            else
            {
                // Only a fraction above RoundToNearest moves to the next whole number; 12.99 with
                // 0.99 stays 12.99.
                value = whole + 1 + formula.RoundToNearest;
            }

            return value;
        }

        public static EntityList<ShopifyOrder> GetShopifyOrdersPaged(PersistenceManager manager, QueryStrategy strategy, int pageSize, ILoggingService logger, string loggingLevel, long storeId)
        {
            try
            {
                var results = new EntityList<ShopifyOrder>();

                using (ShopifyOrderService svc = new ShopifyOrderService())
                {

                    var query = new RdbQuery(typeof(ShopifyOrder));
                    query.AddClause(ShopifyOrderDataRow.RTShopifyStoreFKIdEntityColumn, EntityQueryOp.EQ, storeId);
                    // Pages do not overlap, and pageSize is used as given.
                    var pQuery = new PagedRdbQuery(query)
                    {
                        PageSize = pageSize,
                        PagesShouldOverlap = false,
                    };

                    // The paged fetch loads the store's orders into the manager. The value
                    // returned from the method comes from the cache query that follows, not from
                    // this call.
                    EntityList<ShopifyOrder> orders = svc.ToEntityListPaged(manager, LoggingService.Instance, pQuery, strategy, loggingLevel);

                    var cachedRecords = new RdbQuery(typeof(ShopifyOrder));
                    cachedRecords.AddClause(ShopifyOrderDataRow.RTShopifyStoreFKIdEntityColumn, EntityQueryOp.EQ, storeId);
                    // A CacheOnly query returns every ShopifyOrder for the store that the manager
                    // holds in its cache. That can include orders cached by earlier calls, not
                    // just the rows fetched here.
                    results = PmUtilities.GetEntities<ShopifyOrder>(manager, cachedRecords, QueryStrategy.CacheOnly, 1);
                    return results;
                }
            }
            catch (Exception e)
            {
                // Errors are logged with the given logging level, and an empty list is returned
                // instead of null.
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                return new EntityList<ShopifyOrder>();
            }
        }
        /// <summary>
        /// Returns every order-detail row linked to the given variant key. There is no exception
        /// handling.
        /// </summary>
        public static EntityList<ShopifyOrderDetails> GetShopifyOrderDetailsByShopifyVariantId(PersistenceManager manager, QueryStrategy strategy, long rt_shopifyVariantId)
        {
            var query = new RdbQuery(typeof(ShopifyOrderDetails));
            query.AddClause(ShopifyOrderDetailsDataRow.RTShopifyVariantFKIdEntityColumn, EntityQueryOp.EQ, rt_shopifyVariantId);
            return PmUtilities.GetEntities<ShopifyOrderDetails>(manager, query, strategy, 1);
        }

        public static EntityList<viewProductListLite> GetViewProductListLitePaged(PersistenceManager manager, RdbQuery query, QueryStrategy strategy, int pageSize, ILoggingService logger, string loggingLevel)
        {
            try
            {
                var results = new EntityList<viewProductListLite>();

                using (viewProductListLiteService svc = new viewProductListLiteService())
                {

                    // Wraps the caller's query unchanged, adding only the page size and
                    // non-overlapping pages. The caller's filter therefore decides which rows are
                    // loaded.
                    var pQuery = new PagedRdbQuery(query)
                    {
                        PageSize = pageSize,
                        PagesShouldOverlap = false,
                    };

                    EntityList<viewProductListLite> products = svc.ToEntityListPaged(manager, LoggingService.Instance, pQuery, strategy, loggingLevel);

                    // The result is read back from the cache with the same query, so only rows
                    // matching its filter are returned.
                    results = PmUtilities.GetEntities<viewProductListLite>(manager, query, QueryStrategy.CacheOnly, 1);
                    return results;

                }
            }
            catch (Exception e)
            {
                // Any failure in the fetch or the cache read is logged and gives an empty list.
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                return new EntityList<viewProductListLite>();
            }
        }
    }
}
