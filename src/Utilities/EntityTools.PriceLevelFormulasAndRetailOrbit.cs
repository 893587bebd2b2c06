/*
 * Static query helpers on the shared EntityTools class that read speed menu page items, the labor
 * product, price level formulas, RetailOrbit records, work order deposits and receipt tenders
 * through the IdeaBlade persistence layer. Most methods build an RdbQuery with equality or In
 * clauses and run it through PmUtilities.GetEntities or the PersistenceManager, using the
 * QueryStrategy the caller passes in. Exceptions are caught and logged, and the caller then gets
 * null or an empty list instead of an error. The speed menu and RetailOrbitClass readers take the
 * newest modify date already in the cache, run a fetch with it, and then return what the cache
 * holds. One price level formula lookup creates and saves a default row when none exists.
 */
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.DTO;

namespace EntityServices.Utilities {
    public static partial class EntityTools {
        // viewSpeedMenuPageItemsFullDetail
        public static EntityList<viewSpeedMenuPageItemsFullDetail> GetViewSpeedMenuPageItemFullDetailsBySpeedMenuId(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long? speedMenuId, ILoggingService logger, ExCoreInfo exCoreInfo) {
            // The service is disposed when the using block ends, so the lists returned here come
            // from the PersistenceManager and its cache, not from the service.
            using (viewSpeedMenuPageItemsFullDetailService service = new viewSpeedMenuPageItemsFullDetailService()) {

                // Newest modify date among the cached page items of the requested menu, read
                // without a database trip. It stays null when nothing of that menu is cached yet,
                // and it goes into the search as ModifyDate.
                System.Nullable<System.DateTime> fbDateTime = persistenceManager.GetEntities<viewSpeedMenuPageItemsFullDetail>(QueryStrategy.CacheOnly)?
                                .Where(i => i.SpeedMenuId == speedMenuId)
                                .OrderByDescending(i => i.SpeedMenuPageItemModifyDate)
                                .FirstOrDefault()?.SpeedMenuPageItemModifyDate;

                // A null speedMenuId becomes 0 through GetValueOrDefault, so the search runs for
                // menu 0 instead of failing.
                viewSpeedMenuPageItemFullDetailSearchDTO dto = new viewSpeedMenuPageItemFullDetailSearchDTO(exCoreInfo.CompanyCode) { SpeedMenuId = speedMenuId.GetValueOrDefault(), ModifyDate = fbDateTime };

                // Loading the SpeedMenuFullDetail item from the CACHE first does not cause issue when DataSourceOnly is used later.
                // The DataSourceOnly execution takes precedence because it is a DETACHED query and not part of the fetch groups
                EntityList<viewSpeedMenuPageItemsFullDetail> sMenuItemsLite = service.SearchBy(persistenceManager, dto, logger, queryStrategy, exCoreInfo.LoggingLevel);
                // so subsequent sentences fetch from the cache
                RdbQuery query = new RdbQuery(typeof(viewSpeedMenuPageItemsFullDetail));
                // Without this clause the cache read below would return every cached page item,
                // including items of other menus loaded by earlier calls.
                query.AddClause(viewSpeedMenuPageItemsFullDetailDataRow.SpeedMenuIdEntityColumn, EntityQueryOp.EQ, speedMenuId); // This could retrieve menu items from speedmenus different from the requested one. So added the filter.

                // The list that SearchBy returned is replaced here. The caller gets every cached
                // item of this menu: the rows just fetched merged with rows cached by earlier
                // calls.
                sMenuItemsLite = PmUtilities.GetEntities<viewSpeedMenuPageItemsFullDetail>(persistenceManager, query, QueryStrategy.CacheOnly, 1);

                return sMenuItemsLite;
            }
        }

        /// <summary>
        /// Reads the page items of all speed menus for the company in exCoreInfo.
        /// </summary>
        public static EntityList<viewSpeedMenuPageItemsFullDetail> GetViewSpeedMenuPageItemFullDetailsBySpeedMenusByCompany(PersistenceManager persistenceManager, QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            using (viewSpeedMenuPageItemsFullDetailService service = new viewSpeedMenuPageItemsFullDetailService()) {
                viewSpeedMenuPageItemFullDetailSearchDTO dto = new viewSpeedMenuPageItemFullDetailSearchDTO(exCoreInfo.CompanyCode);

                // The queryStrategy parameter is not passed on. The search always goes to the data
                // source.
                EntityList<viewSpeedMenuPageItemsFullDetail> results = service.SearchBy(persistenceManager, dto, logger, QueryStrategy.DataSourceOnly, exCoreInfo.LoggingLevel);

                return results;
            }
        }


        #region Product

        /// <summary>
        /// Looks up the product whose Sku is "LABOR" in the given company and returns the first
        /// match, or null when there is none.
        /// </summary>
        public static Product GetLaborProduct(PersistenceManager manager, long companyCode, QueryStrategy strategy, LoggingService logger, ExCoreInfo coreInfo) {
            try {
                using (ProductService service = new ProductService()) {
                    RdbQuery query = new RdbQuery(typeof(Product));
                    query.AddClause(ProductDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    query.AddClause(ProductDataRow.SkuEntityColumn, EntityQueryOp.EQ, "LABOR");

                    // PmUtilities.GetEntities may return null, which the null-conditional below
                    // turns into a null result.
                    EntityList<Product> laborProduct = PmUtilities.GetEntities<Product>(manager, query, strategy, 1);

                    return laborProduct?.FirstOrDefault();
                }
            }
            catch (Exception ex) {
                // Errors are logged through the shared LoggingService instance rather than the
                // logger argument. The method then falls through to return null.
                LoggingService.Instance.LogException(ex, coreInfo);
            }

            return null;
        }
        #endregion

        #region Price Level Formula

        /// <summary>
        /// Default formulas are those with a null ProductId. This overload returns the defaults for
        /// every price level of the company.
        /// </summary>
        public static EntityList<PriceLevelFormula> GetDefaultPriceLevelFormula(PersistenceManager manager, long companyCode, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            EntityList<PriceLevelFormula> results = new EntityList<PriceLevelFormula>();
            try {
                RdbQuery query = new RdbQuery(typeof(PriceLevelFormula));
                query.AddClause(PriceLevelFormulaDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                query.AddClause(PriceLevelFormulaDataRow.ProductIdEntityColumn, EntityQueryOp.IsNull);
                // If the fetch throws, results keeps the empty list it started with. Callers
                // therefore get an empty list on failure, never null.
                results = PmUtilities.GetEntities<PriceLevelFormula>(manager, query, strategy, 1);
            }
            catch (Exception ex) {
                logger.LogException(ex, exCoreInfo);
            }

            return results;
        }
        /// <summary>
        /// Returns the company-wide default formula for one price level, creating it when it is
        /// missing. For example, if price level 3 has no row with a null ProductId, a new formula
        /// with PriceLevel 3, no rounding and ProductId null is created, saved and returned.
        /// </summary>
        public static PriceLevelFormula GetDefaultPriceLevelFormula(PersistenceManager manager, long companyCode, int priceLevel, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            EntityList<PriceLevelFormula> results = new EntityList<PriceLevelFormula>();
            try {
                RdbQuery query = new RdbQuery(typeof(PriceLevelFormula));
                query.AddClause(PriceLevelFormulaDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                query.AddClause(PriceLevelFormulaDataRow.PriceLevelEntityColumn, EntityQueryOp.EQ, priceLevel);
                query.AddClause(PriceLevelFormulaDataRow.ProductIdEntityColumn, EntityQueryOp.IsNull);

                // Only the first match is used. If several default rows exist for the same level,
                // the others are ignored.
                EntityList<PriceLevelFormula> priceLevelFormulaDefault = PmUtilities.GetEntities<PriceLevelFormula>(manager, query, strategy, 1);
                PriceLevelFormula defaultPriceLevelFormula = priceLevelFormulaDefault?.FirstOrDefault();

                // Product doesn't have a PriceLevelForm set so add one in with defaults
                if (defaultPriceLevelFormula == null) {
                    // Create attaches the new formula to this manager, so the field values set
                    // below belong to that entity.
                    defaultPriceLevelFormula = PriceLevelFormula.Create(manager, companyCode, logger, exCoreInfo.LoggingLevel);
                    defaultPriceLevelFormula.PriceLevel = priceLevel;
                    defaultPriceLevelFormula.BaseFieldEnum = 0;
                    defaultPriceLevelFormula.OperatorEnum = 1;
                    defaultPriceLevelFormula.Round = false;
                    defaultPriceLevelFormula.RoundToNearest = 0;
                    defaultPriceLevelFormula.ProductId = null;

                    // The new row is saved right away, so later calls for the same company and
                    // level find it instead of creating another. If the save throws, the catch
                    // logs the error and the method returns null.
                    manager.SaveChanges(new EntityList<IdeaBlade.Persistence.Entity> { defaultPriceLevelFormula });
                }

                return defaultPriceLevelFormula;
            }
            catch (Exception ex) {
                logger.LogException(ex, exCoreInfo);
            }

            return null;
        }


        /// <summary>
        /// Fetches both the product's own formulas and the company defaults in one query, so the
        /// caller can choose between them for each price level.
        /// </summary>
        public static EntityList<PriceLevelFormula> GetProductAndDefaultPriceLevelFormula(PersistenceManager manager, long companyCode, long productId, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            EntityList<PriceLevelFormula> results = new EntityList<PriceLevelFormula>();
            try {
                RdbQuery query = new RdbQuery(typeof(PriceLevelFormula));
                query.AddClause(PriceLevelFormulaDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                // Both ProductId clauses are joined by the Or operator added after them. A row for
                // this product and a default row with a null ProductId can therefore both come
                // back.
                query.AddClause(PriceLevelFormulaDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);

                query.AddClause(PriceLevelFormulaDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, null);
                query.AddOperator(EntityBooleanOp.Or);

                // On an exception, results stays the empty list created at the top.
                results = PmUtilities.GetEntities<PriceLevelFormula>(manager, query, strategy, 1);
            }
            catch (Exception ex) {
                logger.LogException(ex, exCoreInfo);
            }

            return results;
        }

        /// <summary>
        /// The In clause matches only rows whose ProductId is in idList. Default formulas with a
        /// null ProductId are never returned here.
        /// </summary>
        private static EntityList<PriceLevelFormula> GetPriceLevelFormula_ProductIdList_retrieve(PersistenceManager manager, long companyCode, List<long> idList, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            EntityList<PriceLevelFormula> results = new EntityList<PriceLevelFormula>();
            try {
                RdbQuery query = new RdbQuery(typeof(PriceLevelFormula));
                query.AddClause(PriceLevelFormulaDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                query.AddClause(PriceLevelFormulaDataRow.ProductIdEntityColumn, EntityQueryOp.In, idList);

                results = PmUtilities.GetEntities<PriceLevelFormula>(manager, query, strategy, 1);
            }
            catch (Exception ex) {
                logger.LogException(ex, exCoreInfo);
            }

            return results;
        }

        /// <summary>
        /// Returns only a product-specific formula for the given price level. There is no fallback
        /// to the default, so a product without its own row gives null.
        /// </summary>
        public static PriceLevelFormula GetProductPriceLevelFormula(PersistenceManager manager, long companyCode, int priceLevel, long productId, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            EntityList<PriceLevelFormula> results = new EntityList<PriceLevelFormula>();
            try {
                RdbQuery query = new RdbQuery(typeof(PriceLevelFormula));
                query.AddClause(PriceLevelFormulaDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                query.AddClause(PriceLevelFormulaDataRow.PriceLevelEntityColumn, EntityQueryOp.EQ, priceLevel);
                query.AddClause(PriceLevelFormulaDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);
                EntityList<PriceLevelFormula> priceLevelFormulaProduct = PmUtilities.GetEntities<PriceLevelFormula>(manager, query, strategy, 1);

                // With several rows for the same product and level, the first one the query
                // returns wins.
                PriceLevelFormula productPriceLevelFormula = priceLevelFormulaProduct?.FirstOrDefault();

                return productPriceLevelFormula;
            }
            catch (Exception ex) {
                logger.LogException(ex, exCoreInfo);
            }

            return null;
        }
        #endregion

        #region RetailOrbit

        /// <summary>
        /// Filters by Id alone, with no company clause. Unlike the price level readers, a failure
        /// returns null instead of an empty list.
        /// </summary>
        public static EntityList<RetailOrbitClassMapping> GetRetailOrbitClassesByIds(PersistenceManager manager, List<long> ids, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                RdbQuery query = new RdbQuery(typeof(RetailOrbitClassMapping));
                query.AddClause(RetailOrbitClassMappingDataRow.IdEntityColumn, EntityQueryOp.In, ids);

                EntityList<RetailOrbitClassMapping> rResults = PmUtilities.GetEntities<RetailOrbitClassMapping>(manager, query, strategy, 1);
                return rResults;
            }
            catch (Exception ex) {
                logger.LogException(ex, exCoreInfo);
            }

            return null;
        }

        /// <summary>
        /// Incremental load: when the cache already holds classes, only rows modified after the
        /// newest cached ModifyDate are fetched. When the cache is empty, there is no date clause
        /// and every row is fetched.
        /// </summary>
        public static EntityList<RetailOrbitClass> GetRetailOrbitClasses(PersistenceManager manager, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                RdbQuery query = new RdbQuery(typeof(RetailOrbitClass));
                // The date is read with CacheOnly, so working it out never costs a database trip.
                DateTime? fbDate = manager.GetEntities<RetailOrbitClass>(QueryStrategy.CacheOnly)?
                                .OrderByDescending(i => i.ModifyDate)
                                .FirstOrDefault()?.ModifyDate;
                if (fbDate != null) {
                    // The comparison is strictly greater-than. A row whose ModifyDate equals the
                    // cached maximum is not fetched again.
                    query.AddClause(RetailOrbitClassDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, fbDate);
                }

                // The fetched list itself is not used. The fetch matters only because it adds the
                // new rows to the cache read on the next line.
                EntityList<RetailOrbitClass> rResults = PmUtilities.GetEntities<RetailOrbitClass>(manager, query, strategy, 1);

                // The caller gets the whole cache, old and new rows together. With a CacheOnly
                // strategy the fetch above adds nothing, and this returns the cache as it was.
                EntityList<RetailOrbitClass> results = manager.GetEntities<RetailOrbitClass>(QueryStrategy.CacheOnly);
                return results;
            }
            catch (Exception ex) {
                logger.LogException(ex, exCoreInfo);
            }

            return null;
        }

        public static RetailOrbitClass GetRetailOrbitClass(PersistenceManager manager, long id, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                RdbQuery query = new RdbQuery(typeof(RetailOrbitClass));
                query.AddClause(RetailOrbitClassDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

                // A single-entity read by Id, made directly on the manager instead of through
                // PmUtilities.
                RetailOrbitClass results = manager.GetEntity<RetailOrbitClass>(query, strategy);
                return results;
            }
            catch (Exception ex) {
                logger.LogException(ex, exCoreInfo);
            }

            return null;
        }


        public static EntityList<RetailOrbitData> GetRetailOrbitData(PersistenceManager manager, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                RdbQuery query = new RdbQuery(typeof(RetailOrbitData));
                // The company comes from exCoreInfo, not from a parameter, so all rows of the
                // current company's RetailOrbitData are returned.
                query.AddClause(RetailOrbitDataDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);

                EntityList<RetailOrbitData> results = PmUtilities.GetEntities<RetailOrbitData>(manager, query, strategy, 1);
                return results;
            }
            catch (Exception ex) {
                logger.LogException(ex, exCoreInfo);
            }

            return null;
        }

        public static RetailOrbitSetting GetRetailOrbitSettings(PersistenceManager manager, long companyCode, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                RdbQuery query = new RdbQuery(typeof(RetailOrbitSetting));
                query.AddClause(RetailOrbitSettingDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                EntityList<RetailOrbitSetting> rResults = PmUtilities.GetEntities<RetailOrbitSetting>(manager, query, strategy, 1);

                // Each company is expected to have one settings row. Only the first is returned,
                // and null when none exists.
                RetailOrbitSetting results = rResults?.FirstOrDefault();

                return results;
            }
            catch (Exception ex) {
                logger.LogException(ex, exCoreInfo);
            }

            return null;
        }

        #endregion



        /// <summary>
        /// Returns every deposit of the given work order. If the query throws, the error is logged
        /// and the method returns null.
        /// </summary>
        public static EntityList<WorkOrderDeposit> GetWorkOrderDeposits(PersistenceManager manager, long workOrderId, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                RdbQuery query = new RdbQuery(typeof(WorkOrderDeposit));
                query.AddClause(WorkOrderDepositDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, workOrderId);

                EntityList<WorkOrderDeposit> results = PmUtilities.GetEntities<WorkOrderDeposit>(manager, query, strategy, 1);

                return results;
            }
            catch (Exception ex) {
                logger.LogException(ex, exCoreInfo);
            }

            return null;
        }



        public static EntityList<ReceiptTender> GetTransactionReceiptTenders(PersistenceManager manager, long transactionId, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo) {
            try {
                RdbQuery query = new RdbQuery(typeof(ReceiptTender));
                query.AddClause(ReceiptTenderDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);
                // The span loads the ReceiptCharge entities related to each tender in the same
                // fetch, so reaching a tender's charges afterwards does not need another query.
                query.AddSpan(EntityRelations.ReceiptTender_ReceiptCharge);

                // All tenders of the transaction are returned together with their spanned charges.
                // An exception is logged and the method returns null.
                EntityList<ReceiptTender> results = PmUtilities.GetEntities<ReceiptTender>(manager, query, strategy, 1);

                return results;
            }
            catch (Exception ex) {
                logger.LogException(ex, exCoreInfo);
            }

            return null;
        }

    }
}
