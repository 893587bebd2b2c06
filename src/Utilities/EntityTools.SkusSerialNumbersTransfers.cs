/*
 * Static helpers that read and save entities through an IdeaBlade PersistenceManager. They void a
 * cash receipt tender, find commissions, serial numbers, transfers, products and price-book rows,
 * and hand out the next unused SKU. Most lookups build an RdbQuery with clauses and run it through
 * the manager or PmUtilities. Some call stored procedures through generated service classes, and
 * long IN lists are split into batches. Many methods catch and log exceptions through the passed
 * logger and give back an empty string, empty list, null or default instead.
 * GetNextAvailableSkuWithRetry combines DoesSkuAlreadyExist, ProductUtilities.GetNextOpenSkus and
 * UpdateNextSkuSequence to allocate a SKU.
 */
namespace EntityServices.Utilities
{
    #region Usings

    using EntityServices.DTO;
    using EntityServices.Services;
    using EntityServices.Utilities;

    using IdeaBlade.Persistence;
    using IdeaBlade.Persistence.Rdb;
    using IdeaBlade.Rdb;
    using IdeaBlade.Util;

    using RT2_5.Models;
    using RT2_5.Models.Extensions;
    using RT2_5.Models.Interfaces;
    using RT2_5.Models.Unmapped;

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.Linq;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// The entity tools.
    /// </summary>
    public static partial class EntityTools
    {
        /// <summary>
        /// Deletes the tender with the given id, saves, and returns a void message for the caller
        /// to show or log. The amount is used only in that text. It returns an empty string when no
        /// tender matches, and "Exception:" plus the message after logging a failure.
        /// </summary>
        public static string DeleteCashTenderById(PersistenceManager manager, long receiptTenderId, decimal amount, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var query = new RdbQuery(typeof(ReceiptTender));
                query.AddClause(ReceiptTenderDataRow.IdEntityColumn, EntityQueryOp.EQ, receiptTenderId);
                var receiptTennder = manager.GetEntity<ReceiptTender>(query, strategy);

                // Checks both a null reference and the framework's null entity, so a missing row
                // falls through to the empty-string return instead of failing.
                if (receiptTennder != null && !receiptTennder.IsNullEntity)
                {
                    receiptTennder.Delete();
                    // Unlike GetRestockingFeeProduct, SaveChanges gets no entity list here.
                    manager.SaveChanges();

                    string message = "Receipt Tender Voided: CASH";
                    // The {amount:C} part uses the current culture's currency format, so 12.5
                    // shows as "$12.50" under en-US. The timestamp is local time, as in
                    // "2024-01-31 14:05:09".
                    message += $"{Environment.NewLine}Voided {"CASH"} Amount, Returned {amount:C} To Customer after Tender Voided. DateTime:{DateTime.Now:yyyy-MM-dd HH:mm:ss}";

                    return message;
                }
            }
            catch (Exception exception)
            {
                logger.LogException(exception, exCoreInfo, false);
                return $"Exception:{exception.Message}";
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the commission with this id as the manager gives it back, or default (null)
        /// after logging when the query throws.
        /// </summary>
        public static TransactionCommission GetTransactionCommissionById(PersistenceManager manager, QueryStrategy strategy, long id, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var query = new RdbQuery(typeof(TransactionCommission));
                query.AddClause(TransactionCommissionDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

                return manager.GetEntity<TransactionCommission>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return default;
        }

        // Helper to check if a generated SKU already exists
        public static bool DoesSkuAlreadyExist(PersistenceManager manager, string valueToCheck, QueryStrategy queryStrategy, string loggingLevel)
        {
            // Matches the exact SKU text against viewSkuList; any matching row counts as used.
            var query = new RdbQuery(typeof(viewSkuList));
            query.AddClause(viewSkuListDataRow.SkuEntityColumn, EntityQueryOp.EQ, valueToCheck);

            var currSkusEntities = PmUtilities.GetEntities<viewSkuList>(manager, query, queryStrategy);
            return currSkusEntities.Count() > 0;
        }

        /// <summary>
        /// Asks the stored procedure for the company's next SKU. If that SKU is already in use, it
        /// searches ProductUtilities.GetNextOpenSkus for free ones, starting at the returned value
        /// and moving up 10000 at a time for at most five attempts. A free SKU from the first call
        /// is returned unchanged, and the sequence is written only when a search was needed. An
        /// empty string means no SKU could be given, either after an exception or after the
        /// searches ran out.
        /// </summary>
        public static string GetNextAvailableSkuWithRetry(PersistenceManager manager, long companyCode, QueryStrategy queryStrategy, bool increment, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            long nextSku = 0;
            var stopWatch = Stopwatch.StartNew();
            var results = string.Empty;

            try
            {
                using (var sequenceService = new procGetNextSkuService())
                {
                    var searchDto = new procGetNextSkuSearchDTO()
                    {
                        Increment = increment,
                        CompanyCode = companyCode
                    };

                    // The increment flag and company code go to the procedure as given; the logger
                    // passed in is not the one handed to the service.
                    var items = sequenceService.SearchBy(manager, searchDto, LoggingService.Instance, queryStrategy, exCoreInfo);

                    var info = items?.FirstOrDefault();
                    // If the procedure returns no rows, nextSku stays 0 and "0" is what gets
                    // checked for use.
                    nextSku = info?.NextSku ?? 0;

                    bool isUsed = DoesSkuAlreadyExist(manager, nextSku.ToString(), queryStrategy, exCoreInfo.LoggingLevel);

                    if (isUsed)
                    {
                        // Prepare new current SKU batch
                        var num = 5;
                        // The search starts at the returned NextSku. It falls back to 1000 only
                        // when no row came back.
                        var cnt = (int)(info?.NextSku ?? 1000);
                        var sequenceSize = 10000;
                        var openSkus = ProductUtilities.GetNextOpenSkus(manager, queryStrategy, logger, exCoreInfo, cnt, sequenceSize);

                        // Trace with a start of 50000: the first search fails, then num drops
                        // 4,3,2,1 while cnt moves to 60000, 70000, 80000, 90000. On the next empty
                        // result num reaches 0 and cnt is 100000. So five start points are tried
                        // before giving up.
                        while (openSkus.Count == 0)
                        {
                            num--;
                            cnt = cnt + sequenceSize;
                            if (num <= 0)
                            {
                                // After the searches run out, the sequence is moved past the last
                                // range tried (100000 in the trace above), so the next call starts
                                // beyond it. The method still returns an empty string here.
                                UpdateNextSkuSequence(manager, cnt, companyCode, logger, queryStrategy, exCoreInfo.LoggingLevel);
                                return string.Empty;
                            }

                            openSkus = ProductUtilities.GetNextOpenSkus(manager, queryStrategy, logger, exCoreInfo, cnt, sequenceSize);
                        }

                        // Sorting and taking the first element picks the smallest open SKU found.
                        nextSku = openSkus.OrderBy(i => i).ToList()[0];
                        // Stores the chosen SKU in the company's sequence through the update
                        // procedure before it is returned.
                        UpdateNextSkuSequence(manager, nextSku, companyCode, logger, queryStrategy, exCoreInfo.LoggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception no code is returned, because nextSku may not have been checked.
                logger.LogException(ex, exCoreInfo, true);
                // Timing is logged on this exception path and on the normal return below, but not
                // on the early return after the searches run out.
                logger.LogInfo(LogLineUtil.Timing("EntityTools.GetNextAvailableSku", ref stopWatch, true), exCoreInfo.LoggingLevel);
                return string.Empty;
            }

            logger.LogInfo(LogLineUtil.Timing("EntityTools.GetNextAvailableSku", ref stopWatch, true), exCoreInfo.LoggingLevel);
            results = nextSku.ToString();
            return results;
        }

        /// <summary>
        /// Writes a SKU sequence value for a company through the update stored procedure. The rows
        /// it returns are thrown away. Exceptions are not caught here, so they reach the caller;
        /// inside GetNextAvailableSkuWithRetry, that method's catch handles them.
        /// </summary>
        public static void UpdateNextSkuSequence(PersistenceManager manager, long skuSequence, long companyCode, ILoggingService logger, QueryStrategy queryStrategy, string loggingLevel)
        {
            using (var sequenceService = new procUpdateNextSkuSequenceService())
            {
                var searchDto = new procUpdateNextSkuSequenceSearchDTO();
                searchDto.CompanyCode = companyCode;
                searchDto.Sequence = skuSequence;

                var items = sequenceService.SearchBy(manager, searchDto, LoggingService.Instance, queryStrategy, loggingLevel);
            }
        }

        /// <summary>
        /// Runs the sales-by-vendor procedure for one company, inventory group, vendor and date
        /// range, and returns its rows. Nothing is caught here, so query errors reach the caller.
        /// </summary>
        public static EntityList<procProductSalesByVendorInvGroupAndDate> GetInvStoreQtySalesData(PersistenceManager manager, long companyCode, long invGroupId, long vendorId, DateTime startDate, DateTime endDate, QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            using (var service = new procProductSalesByVendorInvGroupAndDateService())
            {
                return service.SearchBy(manager, new procProductSalesByVendorInvGroupAndDateSearchDTO(companyCode, invGroupId, vendorId, startDate, endDate), LoggingService.Instance, queryStrategy, exCoreInfo.LoggingLevel);
            }
        }

        /// <summary>
        /// Gets a member name from a lambda such as c =&gt; c.Name, giving "Name". It casts the
        /// body straight to MemberExpression, so a body that is a method call or a conversion, for
        /// example a value type boxed to object, throws InvalidCastException.
        /// </summary>
        public static string GetMemberName<T, TValue>(System.Linq.Expressions.Expression<Func<T, TValue>> memberAccess)
        {
            return ((System.Linq.Expressions.MemberExpression)memberAccess.Body).Member.Name;
        }

        /// <summary>
        /// Builds a WinForms Binding whose data member comes from the lambda instead of a string.
        /// For example, ("Text", source, c =&gt; c.Name) binds the control's Text to Name.
        /// </summary>
        public static Binding NewDataBinding<T, TValue>(string propertyName, object dataSource, System.Linq.Expressions.Expression<Func<T, TValue>> memberAccess)
        {
            return new Binding(propertyName, dataSource, GetMemberName(memberAccess));
        }

        /// <summary>
        /// Same binding with a display format. FormattingEnabled is set because WinForms applies
        /// FormatString only when formatting is enabled, so "C2" shows a decimal as currency.
        /// </summary>
        public static Binding NewDataBinding<T, TValue>(string propertyName, object dataSource, System.Linq.Expressions.Expression<Func<T, TValue>> memberAccess, string formatString)
        {
            var binding = new Binding(propertyName, dataSource, GetMemberName(memberAccess))
            {
                FormattingEnabled = true,
                FormatString = formatString
            };

            return binding;
        }

        public static EntityList<SerialNumber> GetSerialNumbersByIds(PersistenceManager persistenceManager, QueryStrategy queryStrategy, List<long> list, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var serialNumbers = new EntityList<SerialNumber>();

            try
            {
                var query = new RdbQuery(typeof(SerialNumber));
                // Sends the whole id list in one IN clause; unlike GetTransferDetailsByIds, it
                // does not split into batches.
                query.AddClause(SerialNumberDataRow.IdEntityColumn, EntityQueryOp.In, list);

                serialNumbers.AddRange(PmUtilities.GetEntities<SerialNumber>(persistenceManager, query, queryStrategy)?.ToList());
            }
            catch (Exception exception)
            {
                logger.LogException(exception, exCoreInfo, false);
            }

            // On a query failure the error is logged and the list is returned empty.
            return serialNumbers;
        }

        public static EntityList<SerialNumber> GetSerialNumbersByProductId(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long productId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var serialNumbers = new EntityList<SerialNumber>();

            try
            {
                var query = new RdbQuery(typeof(SerialNumber));
                query.AddClause(SerialNumberDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, productId);

                serialNumbers.AddRange(PmUtilities.GetEntities<SerialNumber>(persistenceManager, query, queryStrategy)?.ToList());
            }
            catch (Exception exception)
            {
                logger.LogException(exception, exCoreInfo, false);
            }

            return serialNumbers;
        }

        public static EntityList<SerialNumber> GetSerialNumbers(PersistenceManager persistenceManager, QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var serialNumbers = new EntityList<SerialNumber>();

            try
            {
                var query = new RdbQuery(typeof(SerialNumber));
                // The company filter comes from exCoreInfo rather than a parameter, so this
                // returns every serial number of the current company.
                query.AddClause(SerialNumberDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);

                serialNumbers.AddRange(PmUtilities.GetEntities<SerialNumber>(persistenceManager, query, queryStrategy)?.ToList());
            }
            catch (Exception exception)
            {
                logger.LogException(exception, exCoreInfo, false);
            }

            return serialNumbers;
        }

        /// <summary>
        /// Returns the audit rows of one serial number whose TransactionDetailId is set, meaning
        /// entries tied to a transaction line. Errors are not caught here.
        /// </summary>
        public static EntityList<SerialNumberAudit> GetLinkedAudit(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long id, LoggingService instance, ExCoreInfo exCoreInfo)
        {
            var query = new RdbQuery(typeof(SerialNumberAudit));
            query.AddClause(SerialNumberAuditDataRow.SerialNumberIdEntityColumn, EntityQueryOp.EQ, id);
            query.AddClause(SerialNumberAuditDataRow.TransactionDetailIdEntityColumn, EntityQueryOp.IsNotNull);

            return PmUtilities.GetEntities<SerialNumberAudit>(persistenceManager, query, queryStrategy);
        }

        /// <summary>
        /// Finds the product with the fixed SKU "DISCOUNT". Unlike GetRestockingFeeProduct, it does
        /// not create the product when it is missing.
        /// </summary>
        public static Product GetWholeReceiptDiscountProduct(PersistenceManager persistenceManager, QueryStrategy strategy, LoggingService instance, ExCoreInfo exCoreInfo)
        {
            // Arbitrary Sku for Whole Receipt Item
            return GetProductBySkuExtended(persistenceManager, strategy, "DISCOUNT", instance, exCoreInfo.LoggingLevel);
        }

        public static EntityList<procCheckPriceBookByTransactionId> GetPricesByTransactionId(PersistenceManager pm, long transactionId)
        {
            // Calls the stored procedure directly with a single Int64 transaction id. No query
            // strategy or error handling is applied.
            var query = new StoredProcRdbQuery("dbo", "procCheckPriceBookByTransactionId", typeof(procCheckPriceBookByTransactionId));
            query.Parameters.Add(new RdbParameter("@pTransactionId", DbType.Int64) { Value = transactionId });
            return pm.GetEntities<procCheckPriceBookByTransactionId>(query);
        }

        public static Transfer GetTransferById(PersistenceManager pm, long id, QueryStrategy queryStrategy)
        {
            var query = new RdbQuery(typeof(Transfer));
            query.AddClause(TransferDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

            return pm.GetEntity<Transfer>(query, queryStrategy);
        }

        /// <summary>
        /// Fetches transfer details by id in groups of 80, one IN query per group, and appends the
        /// results in batch order. For example, 200 ids give batches of 80, 80 and 40, so three
        /// queries.
        /// </summary>
        public static EntityList<TransferDetail> GetTransferDetailsByIds(PersistenceManager pm, List<long> ids, QueryStrategy queryStrategy)
        {
            var transDetailList = new EntityList<TransferDetail>();

            using (var service = new TransferDetailService())
            {
                // We need to batch this with Aurora SQL 
                foreach (var subList in ids.Batch(80))
                {
                    var query = new RdbQuery(typeof(TransferDetail));
                    query.AddClause(TransferDetailDataRow.IdEntityColumn, EntityQueryOp.In, subList);
                    transDetailList.AddRange(PmUtilities.GetEntities<TransferDetail>(pm, query, queryStrategy));
                }
            }

            return transDetailList;
        }

        public static EntityList<procFetchPriceBookItems> GetPricesByCustomerAndProduct(PersistenceManager pm, long customerCode, List<long> productIds, LoggingService logger, ExCoreInfo exCoreInfo)
        {
            var stopwatch = Stopwatch.StartNew();
            EntityList<procFetchPriceBookItems> items = new EntityList<procFetchPriceBookItems>();

            try
            {
                var query = new StoredProcRdbQuery("dbo", "procFetchPriceBookItems", typeof(procFetchPriceBookItems));
                query.Parameters.Add(new RdbParameter("@pCustomerCode", DbType.Int64) { Value = customerCode });
                // The ids are passed as one comma-separated string, so [5, 12, 40] becomes
                // "5,12,40" for the procedure to split.
                query.Parameters.Add(new RdbParameter("@pProductIds", DbType.String) { Value = string.Join(",", productIds) });
                items = pm.GetEntities<procFetchPriceBookItems>(query);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, true);
            }
            finally
            {
                // Elapsed time is logged in finally, so it is written whether the call succeeded
                // or failed; on failure the empty list is returned.
                logger.LogInfo(LogLineUtil.Timing("GetPricesByCustomerAndProduct", stopwatch.Elapsed), exCoreInfo.LoggingLevel);
            }

            return items;
        }

        // Gets a Product that is marked as Non Inventory and Non Discountable and Non Commissionable and Not User Selectable (that is used when restocking fees are applied and when changing the desired price point above the current Price Point
        public static Product GetRestockingFeeProduct(PersistenceManager persistenceManager, QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            Product product = null;
            try
            {
                product = EntityTools.GetProductBySkuExtended(persistenceManager, queryStrategy, exCoreInfo.CompanyCode, "RESTOCKING-FEE");

                if (product == null || product.IsNullEntity)
                {
                    // The checkpoint is opened only when a product must be created. It lets
                    // RollbackCheckpoint in the catch undo the half-built product and its
                    // assignments.
                    persistenceManager.BeginCheckpoint();
                    var productStatus = EntityTools.GetDefaultProductStatus(persistenceManager, exCoreInfo.CompanyCode, queryStrategy);
                    var department = EntityTools.GetDefaultDepartment(persistenceManager, exCoreInfo.CompanyCode, queryStrategy);
                    product = Product.Create(persistenceManager, "Restocking Fee", "RESTOCKING-FEE", "RESTOCKING-FEE", exCoreInfo.CompanyCode, exCoreInfo.EmployeeId);
                    product.ProductStatus = productStatus;
                    product.Department = department;
                    product.ApplyRestockingFee = false;
                    product.IsTaxable = false;
                    product.IsNonInventory = true;
                    product.Nondiscount = true;
                    product.NonCommission = true;
                    product.NonReturnable = true;
                    product.UserVisible = false;

                    // Only the new product is passed to SaveChanges, so other pending changes in
                    // the manager are not saved by this call.
                    persistenceManager.SaveChanges(new EntityList<IdeaBlade.Persistence.Entity>() { product });
                }
            }
            catch (Exception exception)
            {
                logger.LogException(exception, exCoreInfo, false);
                persistenceManager.RollbackCheckpoint();
                return null;
            }

            return product;
        }

        /// <summary>
        /// Finds transfer products in the source inventory group that are allowed on transfer and
        /// not inactive, matching the SKUs in pages of 100. For example, 250 SKUs give three
        /// queries of 100, 100 and 50.
        /// </summary>
        public static EntityList<viewProductsForTransfer> GetProductsForTransferBySkuExtendedList(PersistenceManager manager, long sourceInvGroupId, List<string> skuExtendeds, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var stopwatch = Stopwatch.StartNew();
            var pageSize = 100;

            var results = new EntityList<viewProductsForTransfer>();
            try
            {
                //I don't have proof but my assumption is that the where in ('','','',) is better for the server than a bunch of writes to the DB. Less round trips
                foreach (var subList in skuExtendeds.Batch(pageSize))
                {
                    var query = new RdbQuery(typeof(viewProductsForTransfer));
                    query.AddClause(viewProductsForTransferDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, sourceInvGroupId);
                    query.AddClause(viewProductsForTransferDataRow.AllowOnTransferEntityColumn, EntityQueryOp.EQ, true);
                    query.AddClause(viewProductsForTransferDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                    query.AddClause(viewProductsForTransferDataRow.SkuExtendedEntityColumn, EntityQueryOp.In, subList);
                    results.AddRange(PmUtilities.GetEntities<viewProductsForTransfer>(manager, query, strategy));
                }
            }
            catch (Exception exception)
            {
                // If one page fails, rows from the pages already fetched stay in results and are
                // returned, with no sign of the gap.
                logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }

            // Timing is logged after both success and failure, with the SKU count and page size in
            // the text.
            logger.LogInfo(LogLineUtil.Timing($"GetProductsForTransferBySkuExtendedList Total Time to fetch {skuExtendeds.Count} Records at a page size of {pageSize}", ref stopwatch, false), loggingLevel);
            return results;
        }

        public static EntityList<Product> GetProductsBySkuExtendedList(PersistenceManager manager, List<string> skuExtendeds, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            //I don't have proof but my assumption is that the where in ('','','',) is better for the server than a bunch of writes to the DB. Less round trips

            var stopwatch = Stopwatch.StartNew();
            var pageSize = 100;

            var results = new EntityList<Product>();
            try
            {
                // The literal 100 matches pageSize, which is used only in the timing log text.
                foreach (var subList in skuExtendeds.Batch(100))
                {
                    var query = new RdbQuery(typeof(Product));
                    query.AddClause(ProductDataRow.SkuExtendedEntityColumn, EntityQueryOp.In, subList);
                    // The span loads each product's ProductVendor rows in the same fetch, so
                    // reading vendors later needs no query per product.
                    query.AddSpan(EntityRelations.Product_ProductVendor);
                    results.AddRange(PmUtilities.GetEntities<Product>(manager, query, strategy));
                }
            }
            catch (Exception exception)
            {
                logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }

            logger.LogInfo(LogLineUtil.Timing($"GetProductsBySkuExtendedList Total Time to fetch {skuExtendeds.Count} Records at a page size of {pageSize}", ref stopwatch, false), loggingLevel);
            return results;
        }
    }
}
