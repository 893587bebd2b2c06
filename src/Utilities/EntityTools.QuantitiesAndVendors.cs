/*
 * Reads inventory quantities, product-vendor links, vendors and products through a caller-supplied
 * PersistenceManager and QueryStrategy, so the caller controls whether data comes from cache,
 * database or both. Most methods build an RdbQuery from column clauses and run it either through
 * PmUtilities.GetEntities or through a short-lived entity service disposed by a using block. Error
 * handling differs by method: some log and return null, one returns an empty list, one returns a
 * partial dictionary, one returns 0, and the rest let exceptions reach the caller. No state is
 * kept between calls. The retrying GetInvStoreQty overload wraps the plain one.
 */
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence.Rdb.Const;
using IdeaBlade.Util;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Extensions;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using EntityServices.Services;
using EntityServices.DTO;
using EntityServices.Interfaces;
using System.IO;

namespace EntityServices.Utilities
{
    public static partial class EntityTools
    {
        /// <summary>
        /// Loads the stock rows for one product across several inventory groups. Any exception is
        /// logged at the given level and turns into a null return, so callers must tell null
        /// (failure) apart from an empty list (no rows).
        /// </summary>
        public static EntityList<InvStoreQty> GetInvStoreQtyByInvGroupIdsAndProductId(PersistenceManager manager, QueryStrategy strategy, List<long> invGroupIds, long productId, ILoggingService logger, string loggingLevel)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(InvStoreQty));
                query.AddClause(InvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.In, invGroupIds?.ToList());
                query.AddClause(InvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);
                // The span brings each row's related Product back with the same fetch, so reading
                // the product from a result needs no further query.
                query.AddSpan(EntityRelations.Product_InvStoreQty);
                return PmUtilities.GetEntities<InvStoreQty>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Builds a map from product id to the company-wide on-hand quantity, with a null OnHandQty
        /// stored as 0; for example, rows (10, 5) and (11, null) give {10: 5, 11: 0}. On any
        /// exception the error is logged and the entries added so far are returned, so the result
        /// may be partial rather than null.
        /// </summary>
        public static Dictionary<long, int> GetCompanyQuantitiesByProductIdList(PersistenceManager persistenceManager, QueryStrategy queryStrategy, IEnumerable<long> ids, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            Dictionary<long, int> companyQuantities = new Dictionary<long, int>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewProductCompanyQty));
                query.AddClause(viewProductCompanyQtyDataRow.IdEntityColumn, EntityQueryOp.In, ids?.ToList());
                EntityList<viewProductCompanyQty> products = PmUtilities.GetEntities<viewProductCompanyQty>(persistenceManager, query, queryStrategy, 1);

                // A null result makes the foreach throw, which lands in the catch with the
                // dictionary still empty.
                foreach (viewProductCompanyQty product in products?.ToList())
                {
                    // Dictionary.Add throws on a repeated Id, so a second row for the same product
                    // stops the loop and only the earlier entries survive.
                    companyQuantities.Add(product.Id, product.OnHandQty ?? 0);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, true);
            }

            return companyQuantities;
        }

        /// <summary>
        /// Returns the inventory groups whose CompanyCode matches the caller's company. On failure
        /// it logs and returns the empty list created below, never null.
        /// </summary>
        public static EntityList<InvGroup> GetAllInvGroups(PersistenceManager manager, ExCoreInfo exCoreInfo, QueryStrategy queryStrategy, ILoggingService logger)
        {
            EntityList<InvGroup> entityList = new EntityList<InvGroup>();

            try
            {
                using (InvGroupService invGroupService = new InvGroupService())
                {
                    InvGroupDTO invGroupDTO = new InvGroupDTO
                    {
                        CompanyCode = exCoreInfo.CompanyCode,
                    };

                    // SearchBy matches on the fields set in the DTO, here only CompanyCode. Its
                    // results are copied into the local list before the service is disposed.
                    entityList.AddRange(invGroupService.SearchBy(manager, invGroupDTO, logger, queryStrategy, exCoreInfo.LoggingLevel));
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return entityList;
        }

        /// <summary>
        /// Fetches the single stock row for one product and inventory group pair, with the related
        /// Product spanned in. Exceptions are not caught here; the overload below adds logging and
        /// retry on top of this query.
        /// </summary>
        public static InvStoreQty GetInvStoreQty(PersistenceManager manager, QueryStrategy strategy, long productId, long invGroupId)
        {
            IEntityQuery query = new RdbQuery(typeof(InvStoreQty));
            query.AddClause(InvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
            query.AddClause(InvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);
            query.AddSpan(EntityRelations.Product_InvStoreQty);

            return manager.GetEntity<InvStoreQty>(query, strategy);
        }

        /// <summary>
        /// Same product and group lookup against the quantity view instead of the table, without a
        /// span.
        /// </summary>
        public static viewInvStoreQty GetViewInvStoreQty(PersistenceManager manager, QueryStrategy strategy, long productId, long invGroupId)
        {
            IEntityQuery query = new RdbQuery(typeof(viewInvStoreQty));
            query.AddClause(viewInvStoreQtyDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
            query.AddClause(viewInvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);

            return manager.GetEntity<viewInvStoreQty>(query, strategy);
        }

        /// <summary>
        /// Returns the view's quantity row from every inventory group that has one for the product.
        /// </summary>
        public static EntityList<viewInvStoreQty> GetAllStoresQuantityForProduct(PersistenceManager manager, QueryStrategy strategy, long productId)
        {
            RdbQuery query = new RdbQuery(typeof(viewInvStoreQty));
            query.AddClause(viewInvStoreQtyDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);

            return PmUtilities.GetEntities<viewInvStoreQty>(manager, query, strategy, 1);
        }

        /// <summary>
        /// Product-detail quantity view lookup; this view keeps the product id in its Id column, so
        /// productId is matched there, not in a ProductId column.
        /// </summary>
        public static viewInvStoreQtyProductDetail GetViewInvStoreQtyPD(PersistenceManager manager, QueryStrategy strategy, long productId, long invGroupId, ILoggingService logger, string loggingLevel)
        {
            IEntityQuery query = new RdbQuery(typeof(viewInvStoreQtyProductDetail));
            query.AddClause(viewInvStoreQtyProductDetailDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
            query.AddClause(viewInvStoreQtyProductDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, productId);

            return manager.GetEntity<viewInvStoreQtyProductDetail>(query, strategy);
        }

        /// <summary>
        /// Wraps the plain lookup with logging and retry. Every failure is logged. Only failures
        /// whose message contains "Unable to connect to " are retried, with attemptCount one lower
        /// each time and no pause between tries. With the default of 3, a lasting connection
        /// failure makes calls with 3, 2, 1 and 0 (four tries); the last one returns null.
        /// </summary>
        public static InvStoreQty GetInvStoreQty(PersistenceManager manager, QueryStrategy strategy, long productId, long invGroupId, ILoggingService logger, ExCoreInfo exCoreInfo, int attemptCount = 3)
        {
            try
            {
                return GetInvStoreQty(manager, strategy, productId, invGroupId);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);

                // Contains is an ordinal, case-sensitive match on the message text. Any other
                // error, or a count already at 0, returns null without a retry.
                if (attemptCount > 0 && ex.Message.Contains("Unable to connect to "))
                {
                    return GetInvStoreQty(manager, strategy, productId, invGroupId, logger, exCoreInfo, attemptCount - 1);
                }

                return null;
            }
        }

        /// <summary>
        /// Creates an audit record for an integer quantity change by passing the values to
        /// InvStoreQtyAudit.Create. The argument order there differs from this method's parameters:
        /// workstationId comes before productId, invStoreQtyId after productVendorId, and
        /// employeeId after qtyTypeId. Any change to either signature must keep that mapping.
        /// Returns null after logging if Create throws.
        /// </summary>
        public static InvStoreQtyAudit CreateQuantityAuditRecord(PersistenceManager manager, long companyCode, long invGroupId, long invStoreQtyId, long productId, long workstationId,
                long employeeId, long? productVendorId, int quantity, int previousQty, bool increment, long qtyTypeId, long reasonId, string docType, decimal averageCost, decimal catalogPrice, ILoggingService logger, string loggingLevel)
        {
            try
            {
                InvStoreQtyAudit invStoreQtyAudit = InvStoreQtyAudit.Create(manager, companyCode, invGroupId, workstationId, productId, productVendorId, invStoreQtyId,
                        quantity, previousQty, increment, qtyTypeId, employeeId, reasonId, docType, averageCost, catalogPrice, logger, loggingLevel);
                return invStoreQtyAudit;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Same as the integer version, but with decimal quantity and previousQty for
        /// unit-of-measure amounts. The same reordered argument mapping and null-on-failure rule
        /// apply.
        /// </summary>
        public static InvStoreQtyAudit CreateUOMQuantityAuditRecord(PersistenceManager manager, long companyCode, long invGroupId, long invStoreQtyId, long productId, long workstationId,
                long employeeId, long? productVendorId, decimal quantity, decimal previousQty, bool increment, long qtyTypeId, long reasonId, string docType, decimal averageCost, decimal catalogPrice, 
                ILoggingService logger, string loggingLevel)
        {
            try
            {
                InvStoreQtyAudit invStoreQtyAudit = InvStoreQtyAudit.Create(manager, companyCode, invGroupId, workstationId, productId, productVendorId, invStoreQtyId,
                        quantity, previousQty, increment, qtyTypeId, employeeId, reasonId, docType, averageCost, catalogPrice, logger, loggingLevel);
                return invStoreQtyAudit;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Returns the first link between the given product and vendor, or null when there is none
        /// or the service returns null. Exceptions reach the caller.
        /// </summary>
        public static ProductVendor GetProductVendorByProductIdAndVendorId(PersistenceManager manager, QueryStrategy strategy, long productId, long vendorId, ILoggingService logger, string loggingLevel)
        {
            using (ProductVendorService productVendorService = new ProductVendorService())
            {
                RdbQuery query = new RdbQuery(typeof(ProductVendor));
                query.AddClause(ProductVendorDataRow.VendorIdEntityColumn, EntityQueryOp.EQ, vendorId);
                query.AddClause(ProductVendorDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);

                return productVendorService.ToEntityList(manager, logger, query, strategy, loggingLevel)?.FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns every product link for any of the listed vendors, with no filter on primary or
        /// inactive flags.
        /// </summary>
        public static EntityList<ProductVendor> GetProductVendorsByVendorIds(PersistenceManager manager, QueryStrategy strategy, List<long> ids, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            using (ProductVendorService productVendorService = new ProductVendorService())
            {
                RdbQuery query = new RdbQuery(typeof(ProductVendor));
                query.AddClause(ProductVendorDataRow.VendorIdEntityColumn, EntityQueryOp.In, ids);

                return productVendorService.ToEntityList(manager, logger, query, strategy, exCoreInfo.LoggingLevel);
            }
        }

        /// <summary>
        /// Lists the products a vendor can supply on a normal purchase order. A row is kept only if
        /// AllowOnNormPo is true and both the product and the product-vendor link are not inactive.
        /// The service call and the whole method are each timed and written as trace lines at the
        /// caller's logging level. On exception the method logs and returns null.
        /// </summary>
        public static EntityList<viewProductVendorSimple> GetProductVendorsByVendorId(PersistenceManager manager, long id, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            Stopwatch sw = Stopwatch.StartNew();
            try
            {
                EntityList<viewProductVendorSimple> entityList = new EntityList<viewProductVendorSimple>();

                using (viewProductVendorSimpleService viewProductVendorSimpleService = new viewProductVendorSimpleService())
                {
                    Stopwatch sw2 = Stopwatch.StartNew();
                    RdbQuery query = new RdbQuery(typeof(viewProductVendorSimple));
                    query.AddClause(viewProductVendorSimpleDataRow.VendorIdEntityColumn, EntityQueryOp.EQ, id);
                    query.AddClause(viewProductVendorSimpleDataRow.AllowOnNormPoEntityColumn, EntityQueryOp.EQ, true);
                    query.AddClause(viewProductVendorSimpleDataRow.ProductInactiveEntityColumn, EntityQueryOp.EQ, false);
                    query.AddClause(viewProductVendorSimpleDataRow.ProductVendorInactiveEntityColumn, EntityQueryOp.EQ, false);

                    // This call logs through LoggingService.Instance, not the logger parameter,
                    // like the rest of this method.
                    entityList = viewProductVendorSimpleService.ToEntityList(manager, LoggingService.Instance, query, strategy, exCoreInfo.LoggingLevel);

                    // The stopwatch is passed by ref to LogLineUtil.Timing, which builds the trace
                    // line from it.
                    LoggingService.Instance.LogTrace(LogLineUtil.Timing(nameof(viewProductVendorSimpleService) + "." + nameof(viewProductVendorSimpleService.ToEntityList), ref sw2), exCoreInfo.LoggingLevel);
                }

                LoggingService.Instance.LogTrace(LogLineUtil.Timing(nameof(GetProductVendorsByVendorId), ref sw), exCoreInfo.LoggingLevel);

                return entityList;
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exCoreInfo, true);
            }

            return null;
        }

        /// <summary>
        /// Loads one product-vendor link by its primary key through the service's GetById.
        /// </summary>
        public static ProductVendor GetProductVendorById(PersistenceManager manager, QueryStrategy strategy, long productVendorId, ILoggingService logger, string loggingLevel)
        {
            using (ProductVendorService productVendorService = new ProductVendorService())
            {
                IEntityQuery query = new RdbQuery(typeof(ProductVendor));
                query.AddClause(ProductVendorDataRow.IdEntityColumn, EntityQueryOp.EQ, productVendorId);

                return productVendorService.GetById(manager, productVendorId, logger, strategy, loggingLevel);
            }
        }

        /// <summary>
        /// Returns every vendor link for the product, primary or not, through PmUtilities.
        /// </summary>
        public static EntityList<ProductVendor> GetProductVendorsByProductId(PersistenceManager manager, QueryStrategy strategy, long productId, ILoggingService logger, string loggingLevel)
        {
            using (ProductVendorService productVendorService = new ProductVendorService())
            {
                RdbQuery query = new RdbQuery(typeof(ProductVendor));
                query.AddClause(ProductVendorDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);

                return PmUtilities.GetEntities<ProductVendor>(manager, query, strategy, 1);
            }
        }

        /// <summary>
        /// Resolves a scanned code to a product id within one company. The code may match either
        /// the barcode or the extended SKU. The result is 0 when nothing matches or an error is
        /// logged, so 0 cannot be a real product id for callers.
        /// </summary>
        public static long GetProductIdByBarcode(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long companyCode, string barcode, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                using (viewProductBarcodeService viewProductBarcodeService = new viewProductBarcodeService())
                {
                    RdbQuery query = new RdbQuery(typeof(viewProductBarcode));
                    query.AddClause(viewProductBarcodeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    query.AddClause(viewProductBarcodeDataRow.BarcodeEntityColumn, EntityQueryOp.EQ, barcode);
                    query.AddClause(viewProductBarcodeDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, barcode);
                    // The Or joins the barcode and extended-SKU clauses, so a row matches on
                    // either one while the company clause still applies.
                    query.AddOperator(EntityBooleanOp.Or);
                    EntityList<viewProductBarcode> products = viewProductBarcodeService.ToEntityList(persistenceManager, logger, query, queryStrategy, exCoreInfo.LoggingLevel);

                    if(products.Count() == 0) return 0;

                    // When several rows match, for example one by barcode and another by SKU, the
                    // first row returned decides the id.
                    return products.FirstOrDefault()?.ProductId ?? 0;
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return 0;
        }

        /// <summary>
        /// Loads one vendor by its primary key. Exceptions reach the caller.
        /// </summary>
        public static Vendor GetVendorById(PersistenceManager manager, QueryStrategy strategy, long vendorId, ILoggingService logger, string loggingLevel)
        {
            using (VendorService vendorService = new VendorService())
            {
                return vendorService.GetById(manager, vendorId, logger, strategy, loggingLevel);
            }
        }

        /// <summary>
        /// Returns vendor lookup view rows whose VendorId is in the given list.
        /// </summary>
        public static EntityList<viewVendorLookup> GetViewVendorByIds(PersistenceManager manager, QueryStrategy strategy, List<long> vendorIds, ILoggingService logger, string loggingLevel)
        {
            RdbQuery query = new RdbQuery(typeof(viewVendorLookup));
            query.AddClause(viewVendorLookupDataRow.VendorIdEntityColumn, EntityQueryOp.In, vendorIds);

            return PmUtilities.GetEntities<viewVendorLookup>(manager, query, strategy, 1);
        }

        /// <summary>
        /// Finds vendors by exact name, with each vendor's product links spanned into the same
        /// fetch.
        /// </summary>
        public static EntityList<Vendor> GetVendorsByNames(PersistenceManager manager, QueryStrategy strategy, List<string> vendors, ILoggingService logger, string loggingLevel)
        {
            RdbQuery query = new RdbQuery(typeof(Vendor));
            query.AddClause(VendorDataRow.NameEntityColumn, EntityQueryOp.In, vendors);
            query.AddSpan(EntityRelations.Vendor_ProductVendor);

            using (VendorService vendorService = new VendorService())
            {
                return vendorService.ToEntityList(manager, logger, query, strategy, loggingLevel);
            }
        }

        /// <summary>
        /// Works in two steps: it finds the product's primary-vendor link, then loads that vendor
        /// by id. It returns null when there is no primary link or the link's VendorId is 0. If
        /// several links are flagged primary, the first one returned wins.
        /// </summary>
        public static Vendor GetPrimaryVendorByProductId(PersistenceManager manager, QueryStrategy strategy, long productId, ILoggingService logger, string loggingLevel)
        {
            using (ProductVendorService productVendorService = new ProductVendorService())
            {
                RdbQuery query = new RdbQuery(typeof(ProductVendor));
                query.AddClause(ProductVendorDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);
                query.AddClause(ProductVendorDataRow.IsPrimaryVendorEntityColumn, EntityQueryOp.EQ, true);

                var productVendors = productVendorService.ToEntityList(manager, logger, query, strategy, loggingLevel);

                long vendorId = productVendors?.FirstOrDefault()?.VendorId ?? 0;
                if (vendorId > 0)
                {
                    return GetVendorById(manager, strategy, vendorId, logger, loggingLevel);
                }
            }

            return null;
        }

        /// <summary>
        /// Collects the primary-vendor link for each listed product. Each batch from Batch(50)
        /// becomes its own query, which keeps each IN list short, and the results are appended in
        /// batch order. If batches hold up to 50 ids, 120 ids take three queries.
        /// </summary>
        public static EntityList<ProductVendor> GetPrimaryProductVendorsByProductIds(PersistenceManager manager, QueryStrategy strategy, List<long> products, ILoggingService logger, string loggingLevel)
        {
            EntityList<ProductVendor> entityList = new EntityList<ProductVendor>();

            using (ProductVendorService productVendorService = new ProductVendorService())
            {
                foreach (List<long> batch in products.Batch(50))
                {
                    RdbQuery query = new RdbQuery(typeof(ProductVendor));
                    query.AddClause(ProductVendorDataRow.ProductIdEntityColumn, EntityQueryOp.In, batch);
                    query.AddClause(ProductVendorDataRow.IsPrimaryVendorEntityColumn, EntityQueryOp.EQ, true);

                    entityList.AddRange(productVendorService.ToEntityList(manager, logger, query, strategy, loggingLevel));
                }
            }

            return entityList;
        }

        /// <summary>
        /// Loads products by id through ProductService.GetByIdList. A null ids list makes ToList
        /// throw, and the exception reaches the caller.
        /// </summary>
        public static EntityList<Product> GetProductsByIds(PersistenceManager persistenceManager, List<long> ids, QueryStrategy strategy, ILoggingService logger, string loggingLevel)
        {
            EntityList<Product> entityList = new EntityList<Product>();

            using (ProductService productService = new ProductService())
            {
                entityList.AddRange(productService.GetByIdList(persistenceManager, ids.ToList(), logger, strategy, loggingLevel));
            }

            return entityList;
        }

        /// <summary>
        /// Loads catalog view rows by id. Each batch from Batch(80) becomes one IN query, and the
        /// rows are gathered into one list in batch order.
        /// </summary>
        public static EntityList<viewProductCatalog> GetViewProductsByIds(PersistenceManager persistenceManager, List<long> ids, QueryStrategy strategy)
        {
            EntityList<viewProductCatalog> entityList = new EntityList<viewProductCatalog>();

            using (viewProductCatalogService viewProductCatalogService = new viewProductCatalogService())
            {
                foreach (List<long> batch in ids.Batch(80))
                {
                    RdbQuery query = new RdbQuery(typeof(viewProductCatalog));
                    query.AddClause(viewProductCatalogDataRow.IdEntityColumn, EntityQueryOp.In, batch);

                    entityList.AddRange(PmUtilities.GetEntities<viewProductCatalog>(persistenceManager, query, strategy, 1));
                }
            }

            return entityList;
        }
    }
}
