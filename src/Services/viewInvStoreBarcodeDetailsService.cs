/*
 * Reads inventory store barcode detail rows for a company and inventory group in two ways: through
 * RdbQuery queries against the viewInvStoreBarcodeDetails entity, and through raw EXEC calls to
 * two stored procedures whose result sets are mapped by column position into view models. The
 * class keeps no state; each method receives the PersistenceManager, logger and query strategy (or
 * ExCoreInfo) per call. The query methods check the connection through PmUtilities first, while
 * the passthru methods go straight to the database. Failures are logged and turned into an empty
 * list, or into null from GetById, so no method lets an exception escape its try block. Barcode
 * lookups go through BuildListOfSearchBarcodes, which widens one scanned code into trimmed
 * variants for an IN clause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using EntityServices.Interfaces;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Utilities;
using System.Data;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    /// <summary>
    /// It has no fields; every dependency arrives as a parameter on each method, so nothing carries
    /// over from one call to the next.
    /// </summary>
    public class viewInvStoreBarcodeDetailsService : IPersistenceService<viewInvStoreBarcodeDetails>
    {
        /// <summary>
        /// Empty because the class owns nothing to release; the PersistenceManager is passed in per
        /// call and stays the caller's to manage.
        /// </summary>
        public void Dispose()
        {
        }

        #region Public Methods

        /// <summary>
        /// Retrieve viewInvStoreBarcodeDetails by Id.
        /// </summary>
        /// <param name="manager">PersistenceManager</param>
        /// <param name="Id">Long</param>
        /// <param name="logger">ILoggingService</param>
        /// <param name="strategy">QueryStrategy</param>
        /// <param name="loggingLevel">string</param>
        /// <returns>viewInvStoreBarcodeDetails</returns>
        public viewInvStoreBarcodeDetails GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Connection is checked before any query is built. A disconnected manager yields null
            // rather than an exception, so callers must test for null, unlike the list methods
            // below, which return an empty list in the same case.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            else
            {
                try
                {
                    // Query targets the entity type itself, so GetEntity below can return a typed
                    // viewInvStoreBarcodeDetails.
                    RdbQuery query = new RdbQuery(typeof(viewInvStoreBarcodeDetails));
                    // Single equality clause on the primary-key column: Id 42 asks for the view
                    // row whose PkId is 42.
                    query.AddClause(viewInvStoreBarcodeDetailsDataRow.PkIdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewInvStoreBarcodeDetails>(query, strategy);
                }
                catch (Exception e)
                {
                    // Any failure in building or running the query is logged with blank context
                    // strings and becomes null, the same value as the disconnected case, so null
                    // alone does not tell the caller which one happened.
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    return null;
                }
            }
        }

        /// <summary>
        /// Retrieve an entity list of viewInvStoreBarcodeDetails by CompanyCode, InvGroupId and Barcode.
        /// </summary>
        /// <param name="companyCode">long</param>
        /// <param name="invGroupId">long</param>
        /// <param name="barcode">string</param>
        /// <param name="manager">PersistenceManager</param>
        /// <param name="logger">ILoggingService</param>
        /// <param name="strategy">QueryStrategy</param>
        /// <param name="loggingLevel">string</param>
        /// <returns>EntityList<viewInvStoreBarcodeDetails></returns>
        public EntityList<viewInvStoreBarcodeDetails> GetByCompanyCodeInvGroupBarcode(
            PersistenceManager manager,
            long companyCode,
            long invGroupId,
            string barcode,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // A disconnected manager returns a fresh empty EntityList, never null, so callers can
            // iterate the result without a null test.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<viewInvStoreBarcodeDetails>();
            }
            else
            {
                try
                {
                    // Second connection test, made directly on the manager; when it reports false
                    // the try block ends without a query and control reaches the empty-list return
                    // below.
                    if (manager.IsConnected)
                    {
                        // Expands the scanned code into up to four candidates first, because the
                        // IN clause below needs the finished list.
                        List<string> listOfSearchBarcodes = BuildListOfSearchBarcodes(barcode, logger, loggingLevel);
                        RdbQuery query = new RdbQuery(typeof(viewInvStoreBarcodeDetails));
                        // A row has to satisfy every clause added here to come back: matching
                        // company, matching inventory group, Inactive false, and a barcode equal
                        // to one of the candidates.
                        query.AddClause(viewInvStoreBarcodeDetailsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                        query.AddClause(viewInvStoreBarcodeDetailsDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, invGroupId);
                        // Rows flagged Inactive are excluded, so a barcode that exists only on
                        // inactive items yields an empty list.
                        query.AddClause(viewInvStoreBarcodeDetailsDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                        // IN over the candidate list: for a scan of X12345Y the database is asked
                        // for X12345Y, 12345Y, X12345 or 12345, so a stored code that lacks a
                        // stray leading or trailing character still matches.
                        query.AddClause(viewInvStoreBarcodeDetailsDataRow.BarcodeEntityColumn, EntityQueryOp.In, listOfSearchBarcodes);
                        PagedRdbQuery paged = new PagedRdbQuery(query) { PageSize = listOfSearchBarcodes.Count, PagesShouldOverlap = false };
                        // The query runs through PmUtilities.GetEntities with the caller's
                        // strategy, and its result is returned as it comes back.
                        return PmUtilities.GetEntities<viewInvStoreBarcodeDetails>(manager, query, strategy, 1);
                    }
                }
                catch (Exception e)
                {
                    // Exceptions are logged and swallowed; execution then falls to the shared
                    // empty-list return.
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
                // Single exit for both the manager.IsConnected false branch and the exception
                // path.
                return new EntityList<viewInvStoreBarcodeDetails>();
            }
        }

        /// <summary>
        /// Builds barcode candidates in a fixed order: the full code, then the code minus its first
        /// character, minus its last character, and minus both. For 0123456789012 that is
        /// 0123456789012, 123456789012, 012345678901 and 12345678901. It is public, so it can be
        /// called on its own as well as from GetByCompanyCodeInvGroupBarcode.
        /// </summary>
        public List<string> BuildListOfSearchBarcodes(string barcode, ILoggingService logger, string loggingLevel)
        {
            List<string> list = new List<string>();
            // The original code goes in first and outside the try, so the list always holds at
            // least that entry even when every trimming step fails; a null barcode is added as
            // null.
            list.Add(barcode);
            try
            {
                // Each Substring call adds its result only on success. The first call that throws
                // stops the rest, and entries already added stay. An empty string stops here,
                // leaving just the empty string; A gives A, empty, empty and then stops at the
                // third call; AB gives AB, B, A and an empty string.
                list.Add(barcode.Substring(1));
                // Candidates are not deduplicated: AA gives AA, A, A and an empty string, and
                // duplicates inside an IN list do not change which rows match.
                list.Add(barcode.Substring(0, barcode.Length - 1));
                // Length minus 2 removes one character from each end; this is the call that throws
                // for one-character input, because the length argument becomes negative.
                list.Add(barcode.Substring(1, barcode.Length - 2));
            }
            catch (Exception e)
            {
                // A trimming failure is logged but not rethrown, so callers always receive a list.
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return list;
        }

        /// <summary>
        /// Passthru procedures
        /// </summary>
        /// <param name="manager">PersistenceManager</param>
        /// <param name="companyCode">long</param>
        /// <param name="invGroupId">long</param>
        /// <param name="barcode">string</param>
        /// <param name="logger">ILoggingService</param>
        /// <param name="strategy">QueryStrategy</param>
        /// <param name="exCoreInfo">ExCoreInfo</param>
        /// <returns>List<viewInvStoreBarcodeDetailsViewModel></returns>
        public List<EntityServices.ViewModels.viewInvStoreBarcodeDetailsViewModel> PassthruProc(PersistenceManager manager, long companyCode, long invGroupId, string barcode, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // The result list is created before the try, so every exit, including a caught
            // exception, returns a non-null list.
            List<EntityServices.ViewModels.viewInvStoreBarcodeDetailsViewModel> ret = new List<EntityServices.ViewModels.viewInvStoreBarcodeDetailsViewModel>();
            try
            {
                // Execute Passthru Raw SQL Procedure
                string entityName = "procInvStoreBarcodeDetails";
                // A null barcode becomes an empty string, and each single quote is doubled so it
                // stays inside the N'...' literal below: AB'C becomes AB''C.
                string safeBarcode = (barcode ?? string.Empty).Replace("'", "''");
                // Only the barcode is quoted. companyCode and invGroupId are longs, written as
                // bare integers: 12 and 3 give @companyCode = 12, @invGroupId = 3. The N prefix
                // makes the barcode a Unicode string literal for SQL Server.
                string raw_sql_string = string.Format("EXEC	[dbo].[procInvStoreBarcodeDetails] @companyCode = {0}, @invGroupId = {1}, @barcode = N'{2}'", companyCode, invGroupId, safeBarcode);
                // EntityTools.CreateType produces a runtime type from typeof(int) and the entity
                // name; PassthruRdbQuery takes that type together with the raw SQL text.
                Type dynamicType = EntityTools.CreateType(typeof(int), entityName, logger, exCoreInfo.LoggingLevel);
                IEntityQuery query = new PassthruRdbQuery(dynamicType, raw_sql_string);
                // Rows come back as DynamicEntity objects whose ItemArray holds the procedure's
                // columns in result-set order; the mapping below reads them by position only,
                // never by name.
                IList<DynamicEntity> objs = manager.GetEntities<DynamicEntity>(query);
                // Null or empty results skip mapping and return the empty list.
                if (objs != null)
                {
                    if (objs.Count > 0)
                    {
                        // Each DynamicEntity becomes one new view model; nothing is shared between
                        // iterations.
                        foreach (DynamicEntity obj in objs)
                        {
                            EntityServices.ViewModels.viewInvStoreBarcodeDetailsViewModel viewModel = new EntityServices.ViewModels.viewInvStoreBarcodeDetailsViewModel();
                            // ItemArrayUtilities wraps one row's ItemArray, and every getter below
                            // takes a zero-based ordinal. Moving, adding or removing a column in
                            // the procedure therefore shifts every later assignment.
                            EntityServices.Utilities.ItemArrayUtilities itemUtil = new EntityServices.Utilities.ItemArrayUtilities(obj.ItemArray);
                            // Ordinals 0 to 2 are three identifiers read as long, followed by Sku,
                            // SkuExtended and Barcode as strings at 3 to 5.
                            viewModel.Pk_Id = itemUtil.GetLong(0);
                            viewModel.InvStoreQtyId = itemUtil.GetLong(1);
                            viewModel.Id = itemUtil.GetLong(2);
                            viewModel.Sku = itemUtil.GetString(3);
                            viewModel.SkuExtended = itemUtil.GetString(4);
                            viewModel.Barcode = itemUtil.GetString(5);
                            // Prices at ordinals 6 to 9 are read as decimal.
                            viewModel.CatalogPrice = itemUtil.GetDecimal(6);
                            viewModel.Msrp = itemUtil.GetDecimal(7);
                            viewModel.SpiffAmount = itemUtil.GetDecimal(8);
                            viewModel.StorePrice = itemUtil.GetDecimal(9);
                            viewModel.StoreQuantity = itemUtil.GetInt(10);
                            // The UOM_ quantities at 11 to 16 go through GetDecimal, while the
                            // plain quantity columns at 10 and 17 to 26 go through GetInt. The
                            // procedure's column types in those ranges have to suit those getters.
                            viewModel.UOM_AllocatedForSOQty = itemUtil.GetDecimal(11);
                            viewModel.UOM_DefectiveQty = itemUtil.GetDecimal(12);
                            viewModel.UOM_InboundTransitQty = itemUtil.GetDecimal(13);
                            viewModel.UOM_OnOrderQty = itemUtil.GetDecimal(14);
                            viewModel.UOM_OutboundTransitQty = itemUtil.GetDecimal(15);
                            viewModel.UOM_StoreQty = itemUtil.GetDecimal(16);
                            viewModel.OnOrderQty = itemUtil.GetInt(17);
                            viewModel.DefectiveQty = itemUtil.GetInt(18);
                            viewModel.BackorderQty = itemUtil.GetInt(19);
                            viewModel.AllocatedLayawayQty = itemUtil.GetInt(20);
                            viewModel.AllocatedSalesOrderQty = itemUtil.GetInt(21);
                            viewModel.AllocatedTransferQty = itemUtil.GetInt(22);
                            viewModel.AllocatedWebOrderQty = itemUtil.GetInt(23);
                            viewModel.AllocatedWorkOrderQty = itemUtil.GetInt(24);
                            viewModel.InboundTransitQty = itemUtil.GetInt(25);
                            viewModel.OutboundTransitQty = itemUtil.GetInt(26);
                            // CompanyCode and InvGroupId are read from the row at 27 and 28, not
                            // copied from the method's arguments.
                            viewModel.CompanyCode = itemUtil.GetLong(27);
                            viewModel.InvGroupId = itemUtil.GetLong(28);
                            viewModel.IsOrderable = itemUtil.GetBoolean(29);
                            viewModel.StoreName = itemUtil.GetString(30);
                            viewModel.Description = itemUtil.GetString(31);
                            viewModel.AverageCost = itemUtil.GetDecimal(32);
                            viewModel.LastCost = itemUtil.GetDecimal(33);
                            viewModel.PromoTag = itemUtil.GetString(34);
                            viewModel.Description2 = itemUtil.GetString(35);
                            viewModel.Description3 = itemUtil.GetString(36);
                            viewModel.Description4 = itemUtil.GetString(37);
                            viewModel.Size1Description = itemUtil.GetString(38);
                            viewModel.DepartmentCode = itemUtil.GetLong(39);
                            viewModel.Department = itemUtil.GetString(40);
                            viewModel.CategoryCode = itemUtil.GetLong(41);
                            viewModel.Category = itemUtil.GetString(42);
                            viewModel.SubCategoryCode = itemUtil.GetLong(43);
                            viewModel.SubCategory = itemUtil.GetString(44);
                            viewModel.Brand = itemUtil.GetString(45);
                            // BrandId at 46 is the first column read with a Null-suffixed getter.
                            // The others are 98, 99, 103, 109, 117 and 126 to 135; every other
                            // ordinal uses a plain getter.
                            viewModel.BrandId = itemUtil.GetLongNull(46);
                            viewModel.Size1 = itemUtil.GetString(47);
                            viewModel.Size2Description = itemUtil.GetString(48);
                            viewModel.Size2 = itemUtil.GetString(49);
                            viewModel.Color = itemUtil.GetString(50);
                            viewModel.Udf1 = itemUtil.GetString(51);
                            viewModel.Udf2 = itemUtil.GetString(52);
                            viewModel.Udf3 = itemUtil.GetString(53);
                            viewModel.Udf4 = itemUtil.GetString(54);
                            viewModel.Udf5 = itemUtil.GetString(55);
                            viewModel.Udf6 = itemUtil.GetString(56);
                            viewModel.Udf7 = itemUtil.GetString(57);
                            viewModel.Udf8 = itemUtil.GetString(58);
                            viewModel.Notes = itemUtil.GetString(59);
                            viewModel.NotesInternal = itemUtil.GetString(60);
                            viewModel.NonCommission = itemUtil.GetBoolean(61);
                            viewModel.WholesalePrice = itemUtil.GetDecimal(62);
                            viewModel.Min = itemUtil.GetInt(63);
                            viewModel.Max = itemUtil.GetInt(64);
                            // CreateDate and ModifyDate at 65 and 66 are the only DateTime reads
                            // in the row.
                            viewModel.CreateDate = itemUtil.GetDateTime(65);
                            viewModel.ModifyDate = itemUtil.GetDateTime(66);
                            viewModel.PrimaryImageUrl = itemUtil.GetString(67);
                            viewModel.UseStorePrice = itemUtil.GetBoolean(68);
                            viewModel.Nondiscount = itemUtil.GetBoolean(69);
                            viewModel.IsNonInventory = itemUtil.GetBoolean(70);
                            viewModel.AllowPriceLevels = itemUtil.GetBoolean(71);
                            viewModel.Margin = itemUtil.GetDecimal(72);
                            viewModel.ProductStatusId = itemUtil.GetLong(73);
                            viewModel.AllowOnNormPO = itemUtil.GetBoolean(74);
                            viewModel.AllowOnSales = itemUtil.GetBoolean(75);
                            viewModel.AllowOnSalesOrder = itemUtil.GetBoolean(76);
                            viewModel.AllowOnSalesPO = itemUtil.GetBoolean(77);
                            viewModel.AllowOnServiceOrder = itemUtil.GetBoolean(78);
                            viewModel.AllowOnTransfer = itemUtil.GetBoolean(79);
                            viewModel.IsTaxable = itemUtil.GetBoolean(80);
                            viewModel.IsFood = itemUtil.GetBoolean(81);
                            viewModel.IsTobacco = itemUtil.GetBoolean(82);
                            viewModel.Inactive = itemUtil.GetBoolean(83);
                            viewModel.SupplementalTaxRequired = itemUtil.GetBoolean(84);
                            viewModel.IsStyleItem = itemUtil.GetBoolean(85);
                            viewModel.IsAgeRestricted = itemUtil.GetBoolean(86);
                            viewModel.MinAgeRestriction = itemUtil.GetInt(87);
                            viewModel.IsLabor = itemUtil.GetBoolean(88);
                            viewModel.ItemWeight = itemUtil.GetDecimal(89);
                            viewModel.ItemDimensions = itemUtil.GetString(90);
                            viewModel.WeightUnit = itemUtil.GetString(91);
                            viewModel.PrimaryVendorId = itemUtil.GetLong(92);
                            viewModel.PrimaryVendor = itemUtil.GetString(93);
                            viewModel.PrimaryVendorItemNum = itemUtil.GetString(94);
                            viewModel.NonReturnable = itemUtil.GetBoolean(95);
                            viewModel.IsCaseProduct = itemUtil.GetBoolean(96);
                            viewModel.IsVariablePrice = itemUtil.GetBoolean(97);
                            viewModel.VariableMinPrice = itemUtil.GetDecimalNull(98);
                            viewModel.VariableMaxPrice = itemUtil.GetDecimalNull(99);
                            viewModel.EnforceSN = itemUtil.GetBoolean(100);
                            viewModel.EnableSN = itemUtil.GetBoolean(101);
                            viewModel.MfgPartNum = itemUtil.GetString(102);
                            viewModel.TC_Id = itemUtil.GetLongNull(103);
                            viewModel.TC_UseExemption = itemUtil.GetBoolean(104);
                            viewModel.TC_TaxWholeAmount = itemUtil.GetBoolean(105);
                            viewModel.TC_ExemptState = itemUtil.GetBoolean(106);
                            viewModel.TC_ExemptLocal = itemUtil.GetBoolean(107);
                            viewModel.TC_ExemptUnder = itemUtil.GetDecimal(108);
                            viewModel.TC_CategoryCode = itemUtil.GetLongNull(109);
                            viewModel.TC_Category = itemUtil.GetString(110);
                            viewModel.MinAdvertisedPrice = itemUtil.GetDecimal(111);
                            // Ordinal 112 is the only column read as Int16.
                            viewModel.SkuGenerationType = itemUtil.GetInt16(112);
                            viewModel.IsWebFeatured = itemUtil.GetBoolean(113);
                            viewModel.DefaultReturnType = itemUtil.GetLong(114);
                            viewModel.IsWebItem = itemUtil.GetBoolean(115);
                            viewModel.IsWebPublished = itemUtil.GetBoolean(116);
                            viewModel.LabelLayoutId = itemUtil.GetLongNull(117);
                            viewModel.LastPrice = itemUtil.GetDecimal(118);
                            viewModel.MarkupCost = itemUtil.GetDecimal(119);
                            viewModel.MarkupCostPercent = itemUtil.GetDecimal(120);
                            viewModel.IsFlashItem = itemUtil.GetBoolean(121);
                            viewModel.SoldAs = itemUtil.GetString(122);
                            viewModel.IsUOM = itemUtil.GetBoolean(123);
                            viewModel.Dept_LoyaltyMultiplier = itemUtil.GetInt(124);
                            viewModel.Catg_LoyaltyMultiplier = itemUtil.GetInt(125);
                            // Ordinals 126 to 135 alternate CalcPriceNDefault and CalcPriceN for N
                            // from 1 to 5, with the default first in each pair.
                            viewModel.CalcPrice1Default = itemUtil.GetDecimalNull(126);
                            viewModel.CalcPrice1 = itemUtil.GetDecimalNull(127);
                            viewModel.CalcPrice2Default = itemUtil.GetDecimalNull(128);
                            viewModel.CalcPrice2 = itemUtil.GetDecimalNull(129);
                            viewModel.CalcPrice3Default = itemUtil.GetDecimalNull(130);
                            viewModel.CalcPrice3 = itemUtil.GetDecimalNull(131);
                            viewModel.CalcPrice4Default = itemUtil.GetDecimalNull(132);
                            viewModel.CalcPrice4 = itemUtil.GetDecimalNull(133);
                            viewModel.CalcPrice5Default = itemUtil.GetDecimalNull(134);
                            viewModel.CalcPrice5 = itemUtil.GetDecimalNull(135);
                            // 136 is the last ordinal, so the procedure must return at least 137
                            // columns for a row to be mapped in full.
                            viewModel.UseAltTaxRate = itemUtil.GetBoolean(136);
                            // Add to collection
                            ret.Add(viewModel);
                        }
                    }
                }
            }
            catch (Exception passthruProc_Exception)
            {
                // A failure at any point, whether building the query, running it or mapping a row,
                // is logged through the ExCoreInfo overload. The method then returns whatever rows
                // were added before it, so a bad row late in the set yields a partial list rather
                // than none.
                logger.LogException(passthruProc_Exception, exCoreInfo);
            }
            return ret;
        }

        /// <summary>
        /// Runs procInvStoreBarcodeDetails_UOM with the same arguments and maps its rows with the
        /// same ordinals as PassthruProc, so that procedure must return the same 137 columns in the
        /// same order.
        /// </summary>
        public List<EntityServices.ViewModels.viewInvStoreBarcodeDetailsViewModel> PassthruProc_UOM(PersistenceManager manager, long companyCode, long invGroupId, string barcode, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            List<EntityServices.ViewModels.viewInvStoreBarcodeDetailsViewModel> ret = new List<EntityServices.ViewModels.viewInvStoreBarcodeDetailsViewModel>();
            try
            {
                // Execute Passthru Raw SQL Procedure
                string entityName = "procInvStoreBarcodeDetails";
                // Same quote doubling as PassthruProc: a null barcode becomes empty and AB'C
                // becomes AB''C.
                string safeBarcode = (barcode ?? string.Empty).Replace("'", "''");
                // Only the procedure name differs from PassthruProc's command text; the parameter
                // names and formatting are identical.
                string raw_sql_string = string.Format("EXEC	[dbo].[procInvStoreBarcodeDetails_UOM] @companyCode = {0}, @invGroupId = {1}, @barcode = N'{2}'", companyCode, invGroupId, safeBarcode);
                // entityName still reads procInvStoreBarcodeDetails, without the _UOM suffix, so
                // the dynamic type is created from the same name PassthruProc uses.
                Type dynamicType = EntityTools.CreateType(typeof(int), entityName, logger, exCoreInfo.LoggingLevel);
                IEntityQuery query = new PassthruRdbQuery(dynamicType, raw_sql_string);
                IList<DynamicEntity> objs = manager.GetEntities<DynamicEntity>(query);
                // A null or empty result returns the empty list created above.
                if (objs != null)
                {
                    if (objs.Count > 0)
                    {
                        foreach (DynamicEntity obj in objs)
                        {
                            EntityServices.ViewModels.viewInvStoreBarcodeDetailsViewModel viewModel = new EntityServices.ViewModels.viewInvStoreBarcodeDetailsViewModel();
                            // Each row gets its own ItemArrayUtilities over its ItemArray, read by
                            // the same ordinals as in PassthruProc.
                            EntityServices.Utilities.ItemArrayUtilities itemUtil = new EntityServices.Utilities.ItemArrayUtilities(obj.ItemArray);
                            viewModel.Pk_Id = itemUtil.GetLong(0);
                            viewModel.InvStoreQtyId = itemUtil.GetLong(1);
                            viewModel.Id = itemUtil.GetLong(2);
                            viewModel.Sku = itemUtil.GetString(3);
                            viewModel.SkuExtended = itemUtil.GetString(4);
                            viewModel.Barcode = itemUtil.GetString(5);
                            viewModel.CatalogPrice = itemUtil.GetDecimal(6);
                            viewModel.Msrp = itemUtil.GetDecimal(7);
                            viewModel.SpiffAmount = itemUtil.GetDecimal(8);
                            viewModel.StorePrice = itemUtil.GetDecimal(9);
                            viewModel.StoreQuantity = itemUtil.GetInt(10);
                            // The decimal reads for 11 to 16 and int reads for 17 to 26 mirror
                            // PassthruProc, so both procedures must agree on these column types.
                            viewModel.UOM_AllocatedForSOQty = itemUtil.GetDecimal(11);
                            viewModel.UOM_DefectiveQty = itemUtil.GetDecimal(12);
                            viewModel.UOM_InboundTransitQty = itemUtil.GetDecimal(13);
                            viewModel.UOM_OnOrderQty = itemUtil.GetDecimal(14);
                            viewModel.UOM_OutboundTransitQty = itemUtil.GetDecimal(15);
                            viewModel.UOM_StoreQty = itemUtil.GetDecimal(16);
                            viewModel.OnOrderQty = itemUtil.GetInt(17);
                            viewModel.DefectiveQty = itemUtil.GetInt(18);
                            viewModel.BackorderQty = itemUtil.GetInt(19);
                            viewModel.AllocatedLayawayQty = itemUtil.GetInt(20);
                            viewModel.AllocatedSalesOrderQty = itemUtil.GetInt(21);
                            viewModel.AllocatedTransferQty = itemUtil.GetInt(22);
                            viewModel.AllocatedWebOrderQty = itemUtil.GetInt(23);
                            viewModel.AllocatedWorkOrderQty = itemUtil.GetInt(24);
                            viewModel.InboundTransitQty = itemUtil.GetInt(25);
                            viewModel.OutboundTransitQty = itemUtil.GetInt(26);
                            viewModel.CompanyCode = itemUtil.GetLong(27);
                            viewModel.InvGroupId = itemUtil.GetLong(28);
                            viewModel.IsOrderable = itemUtil.GetBoolean(29);
                            viewModel.StoreName = itemUtil.GetString(30);
                            viewModel.Description = itemUtil.GetString(31);
                            viewModel.AverageCost = itemUtil.GetDecimal(32);
                            viewModel.LastCost = itemUtil.GetDecimal(33);
                            viewModel.PromoTag = itemUtil.GetString(34);
                            viewModel.Description2 = itemUtil.GetString(35);
                            viewModel.Description3 = itemUtil.GetString(36);
                            viewModel.Description4 = itemUtil.GetString(37);
                            viewModel.Size1Description = itemUtil.GetString(38);
                            viewModel.DepartmentCode = itemUtil.GetLong(39);
                            viewModel.Department = itemUtil.GetString(40);
                            viewModel.CategoryCode = itemUtil.GetLong(41);
                            viewModel.Category = itemUtil.GetString(42);
                            viewModel.SubCategoryCode = itemUtil.GetLong(43);
                            viewModel.SubCategory = itemUtil.GetString(44);
                            viewModel.Brand = itemUtil.GetString(45);
                            viewModel.BrandId = itemUtil.GetLongNull(46);
                            viewModel.Size1 = itemUtil.GetString(47);
                            viewModel.Size2Description = itemUtil.GetString(48);
                            viewModel.Size2 = itemUtil.GetString(49);
                            viewModel.Color = itemUtil.GetString(50);
                            viewModel.Udf1 = itemUtil.GetString(51);
                            viewModel.Udf2 = itemUtil.GetString(52);
                            viewModel.Udf3 = itemUtil.GetString(53);
                            viewModel.Udf4 = itemUtil.GetString(54);
                            viewModel.Udf5 = itemUtil.GetString(55);
                            viewModel.Udf6 = itemUtil.GetString(56);
                            viewModel.Udf7 = itemUtil.GetString(57);
                            viewModel.Udf8 = itemUtil.GetString(58);
                            viewModel.Notes = itemUtil.GetString(59);
                            viewModel.NotesInternal = itemUtil.GetString(60);
                            viewModel.NonCommission = itemUtil.GetBoolean(61);
                            viewModel.WholesalePrice = itemUtil.GetDecimal(62);
                            viewModel.Min = itemUtil.GetInt(63);
                            viewModel.Max = itemUtil.GetInt(64);
                            // DateTime columns at 65 and 66, as in PassthruProc.
                            viewModel.CreateDate = itemUtil.GetDateTime(65);
                            viewModel.ModifyDate = itemUtil.GetDateTime(66);
                            viewModel.PrimaryImageUrl = itemUtil.GetString(67);
                            viewModel.UseStorePrice = itemUtil.GetBoolean(68);
                            viewModel.Nondiscount = itemUtil.GetBoolean(69);
                            viewModel.IsNonInventory = itemUtil.GetBoolean(70);
                            viewModel.AllowPriceLevels = itemUtil.GetBoolean(71);
                            viewModel.Margin = itemUtil.GetDecimal(72);
                            viewModel.ProductStatusId = itemUtil.GetLong(73);
                            viewModel.AllowOnNormPO = itemUtil.GetBoolean(74);
                            viewModel.AllowOnSales = itemUtil.GetBoolean(75);
                            viewModel.AllowOnSalesOrder = itemUtil.GetBoolean(76);
                            viewModel.AllowOnSalesPO = itemUtil.GetBoolean(77);
                            viewModel.AllowOnServiceOrder = itemUtil.GetBoolean(78);
                            viewModel.AllowOnTransfer = itemUtil.GetBoolean(79);
                            viewModel.IsTaxable = itemUtil.GetBoolean(80);
                            viewModel.IsFood = itemUtil.GetBoolean(81);
                            viewModel.IsTobacco = itemUtil.GetBoolean(82);
                            viewModel.Inactive = itemUtil.GetBoolean(83);
                            viewModel.SupplementalTaxRequired = itemUtil.GetBoolean(84);
                            viewModel.IsStyleItem = itemUtil.GetBoolean(85);
                            viewModel.IsAgeRestricted = itemUtil.GetBoolean(86);
                            viewModel.MinAgeRestriction = itemUtil.GetInt(87);
                            viewModel.IsLabor = itemUtil.GetBoolean(88);
                            viewModel.ItemWeight = itemUtil.GetDecimal(89);
                            viewModel.ItemDimensions = itemUtil.GetString(90);
                            viewModel.WeightUnit = itemUtil.GetString(91);
                            viewModel.PrimaryVendorId = itemUtil.GetLong(92);
                            viewModel.PrimaryVendor = itemUtil.GetString(93);
                            viewModel.PrimaryVendorItemNum = itemUtil.GetString(94);
                            viewModel.NonReturnable = itemUtil.GetBoolean(95);
                            viewModel.IsCaseProduct = itemUtil.GetBoolean(96);
                            viewModel.IsVariablePrice = itemUtil.GetBoolean(97);
                            viewModel.VariableMinPrice = itemUtil.GetDecimalNull(98);
                            viewModel.VariableMaxPrice = itemUtil.GetDecimalNull(99);
                            viewModel.EnforceSN = itemUtil.GetBoolean(100);
                            viewModel.EnableSN = itemUtil.GetBoolean(101);
                            viewModel.MfgPartNum = itemUtil.GetString(102);
                            viewModel.TC_Id = itemUtil.GetLongNull(103);
                            viewModel.TC_UseExemption = itemUtil.GetBoolean(104);
                            viewModel.TC_TaxWholeAmount = itemUtil.GetBoolean(105);
                            viewModel.TC_ExemptState = itemUtil.GetBoolean(106);
                            viewModel.TC_ExemptLocal = itemUtil.GetBoolean(107);
                            viewModel.TC_ExemptUnder = itemUtil.GetDecimal(108);
                            viewModel.TC_CategoryCode = itemUtil.GetLongNull(109);
                            viewModel.TC_Category = itemUtil.GetString(110);
                            viewModel.MinAdvertisedPrice = itemUtil.GetDecimal(111);
                            // The single Int16 read at 112, matching PassthruProc.
                            viewModel.SkuGenerationType = itemUtil.GetInt16(112);
                            viewModel.IsWebFeatured = itemUtil.GetBoolean(113);
                            viewModel.DefaultReturnType = itemUtil.GetLong(114);
                            viewModel.IsWebItem = itemUtil.GetBoolean(115);
                            viewModel.IsWebPublished = itemUtil.GetBoolean(116);
                            viewModel.LabelLayoutId = itemUtil.GetLongNull(117);
                            viewModel.LastPrice = itemUtil.GetDecimal(118);
                            viewModel.MarkupCost = itemUtil.GetDecimal(119);
                            viewModel.MarkupCostPercent = itemUtil.GetDecimal(120);
                            viewModel.IsFlashItem = itemUtil.GetBoolean(121);
                            viewModel.SoldAs = itemUtil.GetString(122);
                            viewModel.IsUOM = itemUtil.GetBoolean(123);
                            viewModel.Dept_LoyaltyMultiplier = itemUtil.GetInt(124);
                            viewModel.Catg_LoyaltyMultiplier = itemUtil.GetInt(125);
                            // CalcPrice pairs at 126 to 135, with the default value first in each
                            // pair.
                            viewModel.CalcPrice1Default = itemUtil.GetDecimalNull(126);
                            viewModel.CalcPrice1 = itemUtil.GetDecimalNull(127);
                            viewModel.CalcPrice2Default = itemUtil.GetDecimalNull(128);
                            viewModel.CalcPrice2 = itemUtil.GetDecimalNull(129);
                            viewModel.CalcPrice3Default = itemUtil.GetDecimalNull(130);
                            viewModel.CalcPrice3 = itemUtil.GetDecimalNull(131);
                            viewModel.CalcPrice4Default = itemUtil.GetDecimalNull(132);
                            viewModel.CalcPrice4 = itemUtil.GetDecimalNull(133);
                            viewModel.CalcPrice5Default = itemUtil.GetDecimalNull(134);
                            viewModel.CalcPrice5 = itemUtil.GetDecimalNull(135);
                            // Last ordinal, 136, the same end point as in PassthruProc.
                            viewModel.UseAltTaxRate = itemUtil.GetBoolean(136);
                            // Add to collection
                            ret.Add(viewModel);
                        }
                    }
                }
            }
            catch (Exception passthruProc_Exception)
            {
                // Same partial-result behaviour as PassthruProc: rows mapped before an exception
                // stay in the returned list.
                logger.LogException(passthruProc_Exception, exCoreInfo);
            }
            return ret;
        }

        /// <summary>
        /// Builds an optional-filter query from a search DTO. Any IDataTransmissionObject of
        /// another type, or null, returns an empty list without querying.
        /// </summary>
        public EntityList<viewInvStoreBarcodeDetails> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // The empty list is the fallback for the disconnected, wrong-type and exception paths
            // alike.
            EntityList<viewInvStoreBarcodeDetails> list = new EntityList<viewInvStoreBarcodeDetails>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            else
            {
                try
                {
                    // A type test rather than a cast: a null searchParams fails it, so the as-cast
                    // below never yields null.
                    if (searchParams is EntityServices.DTO.viewInvStoreBarcodeDetailsSearchDTO)
                    {
                        try
                        {
                            RdbQuery query = new RdbQuery(typeof(viewInvStoreBarcodeDetails));
                            EntityServices.DTO.viewInvStoreBarcodeDetailsSearchDTO dto = searchParams as EntityServices.DTO.viewInvStoreBarcodeDetailsSearchDTO;
                            // Filters are added only for positive values, so zero or a negative
                            // number means no filter on that column. CompanyCode 5 with InvGroupId
                            // 0 returns every group of company 5, and both at 0 leave the query
                            // with no clauses at all.
                            if (dto.CompanyCode > 0)
                            {
                                query.AddClause(viewInvStoreBarcodeDetailsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);
                            }
                            if (dto.InvGroupId > 0)
                            {
                                query.AddClause(viewInvStoreBarcodeDetailsDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, dto.InvGroupId);
                            }
                            // Runs the query through PmUtilities.GetEntities with the caller's
                            // strategy, as GetByCompanyCodeInvGroupBarcode does.
                            return PmUtilities.GetEntities<viewInvStoreBarcodeDetails>(manager, query, strategy, 1);
                        }
                        catch (Exception e1)
                        {
                            // The inner catch covers building and running the query; it logs and
                            // falls through to the empty-list return.
                            logger.LogException(e1, string.Empty, string.Empty, string.Empty, loggingLevel);
                        }
                    }
                }
                catch (Exception e)
                {
                    // The outer catch covers the type test and logs the same way.
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
                return list;
            }
        }

        /// <summary>
        /// Returns an EntityList<viewInvStoreBarcodeDetails> from an RdbQuery.
        /// </summary>
        /// <param name="manager">PersistenceManager</param>
        /// <param name="logger">ILoggingService</param>
        /// <param name="query">RdbQuery</param>
        /// <param name="strategy">QueryStrategy</param>
        /// <param name="loggingLevel">string</param>
        /// <returns>EntityList<viewInvStoreBarcodeDetails></returns>
        public EntityList<viewInvStoreBarcodeDetails> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Runs a query the caller has already built for this entity; this method adds no
            // clauses of its own.
            EntityList<viewInvStoreBarcodeDetails> list = new EntityList<viewInvStoreBarcodeDetails>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            else
            {
                try
                {
                    // Same GetEntities call as SearchBy, with the caller's query passed through
                    // unchanged.
                    return PmUtilities.GetEntities<viewInvStoreBarcodeDetails>(manager, query, strategy, 1);
                }
                catch (Exception e)
                {
                    // Exceptions are logged and turned into the empty list created at the top,
                    // never null.
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    return list;
                }
            }
        }

        /// <summary>
        /// Returns a list of viewInvStoreBarcodeDetails by executing a paged query.
        /// </summary>
        /// <param name="manager">PersistenceManager</param>
        /// <param name="logger">ILoggingService</param>
        /// <param name="query">PagedRdbQuery</param>
        /// <param name="strategy">QueryStrategy</param>
        /// <param name="loggingLevel">string</param>
        /// <returns>EntityList<viewInvStoreBarcodeDetails></returns>
        public EntityList<viewInvStoreBarcodeDetails> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Paged counterpart of ToEntityList, taking a PagedRdbQuery the caller has already
            // configured.
            EntityList<viewInvStoreBarcodeDetails> list = new EntityList<viewInvStoreBarcodeDetails>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            else
            {
                try
                {
                    // PmUtilities.GetPages receives int.MaxValue as its last argument, where the
                    // non-paged methods pass 1 to GetEntities.
                    return PmUtilities.GetPages<viewInvStoreBarcodeDetails>(manager, query, strategy, int.MaxValue);
                }
                catch (Exception e)
                {
                    // Failure handling matches ToEntityList: the exception is logged, then an
                    // empty list is returned.
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    return list;
                }
            }
        }

        #endregion
    }
}
