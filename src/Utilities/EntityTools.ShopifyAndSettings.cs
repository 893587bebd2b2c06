/*
 * Static lookup and creation helpers for persisted entities: Shopify inventory items, products,
 * variants and admin accounts, settings rows, comments, tax rates, purchase-order invoices, promo
 * tags, department allotments, workstations, printer layouts and serial-number audits. Most
 * methods build an RdbQuery for one entity type, add equality or membership clauses, and run it
 * through the caller's PersistenceManager, either directly or via PmUtilities, with the caller's
 * QueryStrategy. Methods that take a logger catch every exception, log it with ExCoreInfo, and
 * return null, an empty list or a partly built entity. No state is shared between methods; the
 * PersistenceManager passed in holds all loaded and created entities. Only GetBPCSettings saves
 * anything, and BuildSerialNumberAudit leaves its new entity unsaved for the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Util;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Utilities
{
    public static partial class EntityTools
    {
        /// <summary>
        /// Finds the web-module workstation for a company and inventory group through
        /// WorkstationService, always with QueryStrategy.Normal. It returns the first match, or
        /// null when nothing matches. It has no try/catch, so exceptions reach the caller.
        /// </summary>
        public static Workstation GetWebModule(PersistenceManager manager, long companyCode, long assignedInvGroup)
        {
            Workstation _webModule = default;
            
            using (var wsSvc = new WorkstationService())
            {
                // The DTO carries the company code and inventory group from the constructor, and
                // IsWebModule narrows the search to web-module workstations.
                var wsu = new WorkstationSearchDTO(companyCode, assignedInvGroup)
                {
                    IsWebModule = true
                };
                var foundWebMod = wsSvc.SearchBy(manager, wsu, QueryStrategy.Normal);
                // The null-conditional guards a null search result. If several workstations match,
                // the first in list order wins.
                _webModule = foundWebMod?.FirstOrDefault();
            }
            return _webModule;
        }

        // Returns one ShopifyInventoryItem
        public static ShopifyInventoryItem GetShopifyInventoryItemsById(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long storeId,  long inventoryItemId)
        {
            var rdbQuery = new RdbQuery(typeof(ShopifyInventoryItem));
            // The only filter is the Shopify inventory item id column.
            rdbQuery.AddClause(ShopifyInventoryItemDataRow.ShopifyInventoryItemIdEntityColumn, EntityQueryOp.EQ, inventoryItemId);
            return persistenceManager.GetEntity<ShopifyInventoryItem>(rdbQuery, queryStrategy);
        }

        // Returns one ShopifyProduct with it's child objects
        public static ShopifyProduct GetShopifyProductAndVariants(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long storeId, long shopifyProductId)
        {
            var rdbQuery = new RdbQuery(typeof(ShopifyProduct));
            // The store and Shopify product id clauses are both added, so a product id is looked
            // up within one store.
            rdbQuery.AddClause(ShopifyProductDataRow.RTShopifyStoreFKIdEntityColumn, EntityQueryOp.EQ, storeId);
            rdbQuery.AddClause(ShopifyProductDataRow.ShopifyProductIdEntityColumn, EntityQueryOp.EQ, shopifyProductId);
            // The span tells the query to bring back the product's related ShopifyVariant rows
            // along with the product, so the variants come from the same query.
            rdbQuery.AddSpan(EntityRelations.ShopifyProduct_ShopifyVariant);
            return persistenceManager.GetEntity<ShopifyProduct>(rdbQuery, queryStrategy);
        }
        
        // Returns one ShopifyProduct
        public static ShopifyProduct GetRTShopifyProductByShopifyId(PersistenceManager persistenceManager, QueryStrategy queryStrategy, 
            long storeId, long shopifyProductId, ILoggingService logger, ExCoreInfo exCoreInfo)
        
        {
            // Any query failure is logged and the method falls through to return null, so callers
            // cannot tell a failure from a missing product.
            try
            {
                var rdbQuery = new RdbQuery(typeof(ShopifyProduct));
                rdbQuery.AddClause(ShopifyProductDataRow.RTShopifyStoreFKIdEntityColumn, EntityQueryOp.EQ, storeId);
                rdbQuery.AddClause(ShopifyProductDataRow.ShopifyProductIdEntityColumn, EntityQueryOp.EQ, shopifyProductId);
                return persistenceManager.GetEntity<ShopifyProduct>(rdbQuery, queryStrategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo, true);
            }
            return null;
        }
        
        // Returns one ShopifyVariant
        public static ShopifyVariant GetRTShopifyVariantByStoreAndProductId(PersistenceManager persistenceManager, QueryStrategy queryStrategy,
            long rt_shopify_store_fk_id, long rt_product_fk_id, ILoggingService logger, ExCoreInfo exCoreInfo)

        {
            // Stays null unless a matching variant is found, and that null is what is returned
            // after an exception.
            ShopifyVariant _shopifyVariant = default;

            try
            {
                var rdbQuery = new RdbQuery(typeof(ShopifyVariant));
                // Variants are matched by both the product foreign key and the store foreign key.
                rdbQuery.AddClause(ShopifyVariantDataRow.RTProductFKIdEntityColumn, EntityQueryOp.EQ,
                    rt_product_fk_id);
                rdbQuery.AddClause(ShopifyVariantDataRow.RTShopifyStoreFKIdEntityColumn, EntityQueryOp.EQ,
                    rt_shopify_store_fk_id);

                var variants = PmUtilities.GetEntities<ShopifyVariant>(persistenceManager, rdbQuery, queryStrategy);

                // The null-conditional comparison is false for a null list, so a null or empty
                // result leaves the variant null. With several matches, only the first is
                // returned.
                if (variants?.Count > 0)
                {
                    _shopifyVariant = variants.FirstOrDefault();
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo, true);
            }
                
            return _shopifyVariant;
        }

        /// <summary>
        /// Returns the settings row for the caller's company, creating and saving one when none
        /// exists. A read can therefore write to the database, and later calls find the saved row.
        /// </summary>
        public static BPCSettings GetBPCSettings(PersistenceManager persistenceManager, QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            BPCSettings _bpcSettings = default;

            try
            {
                var rdbQuery = new RdbQuery(typeof(BPCSettings));
                rdbQuery.AddClause(BPCSettingsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ,
                    exCoreInfo?.CompanyCode ?? 0);
                var _lstBPCSettings = PmUtilities.GetEntities<BPCSettings>(persistenceManager, rdbQuery, queryStrategy);
                if (_lstBPCSettings?.Count > 0)
                {
                    _bpcSettings = _lstBPCSettings.FirstOrDefault();
                }
                else
                {
                    // SaveChanges runs right after Create so the new row exists for the next
                    // lookup. It commits any other pending changes held by the same manager too.
                    // If Create succeeds and SaveChanges throws, the catch logs it and the unsaved
                    // entity is still returned.
                    _bpcSettings = BPCSettings.Create(persistenceManager, logger, exCoreInfo);
                    persistenceManager.SaveChanges();
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo, true);
            }

            return _bpcSettings;
        }

        /// <summary>
        /// Returns the customer's estimate transactions that are not voided. It returns an empty
        /// list when the manager is not connected, when nothing matches or when the query fails,
        /// and never returns null.
        /// </summary>
        public static EntityList<viewTransactionFullDetail> GetCustomerEstimates(PersistenceManager persistenceManager, QueryStrategy strategy, ILoggingService logger, ExCoreInfo exCoreInfo, long customerCode)
        {
            try
            {
                if (persistenceManager.IsConnected)
                {
                    var rdbQuery = new RdbQuery(typeof(viewTransactionFullDetail));
                    rdbQuery.AddClause(viewTransactionFullDetailDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, customerCode);
                    // The status is compared to the literal string "Voided" with a not-equal test,
                    // so rows with any other status text are kept.
                    rdbQuery.AddClause(viewTransactionFullDetailDataRow.TransactionStatusEntityColumn, EntityQueryOp.NE, "Voided");
                    // The transaction type is compared as a long, so the enum value is cast to
                    // match the column type.
                    rdbQuery.AddClause(viewTransactionFullDetailDataRow.TransactionTypeIdEntityColumn, EntityQueryOp.EQ, (long)TransactionTypeEnum.Estimate);
                    return PmUtilities.GetEntities<viewTransactionFullDetail>(persistenceManager, rdbQuery, strategy);
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return new EntityList<viewTransactionFullDetail>();
        }
        
        /// <summary>
        /// Collects all comments attached to one work order through CommentService, which is
        /// disposed when the lookup ends. The returned list is created up front and only filled, so
        /// callers get an empty list rather than null on no match or failure.
        /// </summary>
        public static EntityList<Comment> GetWorkOrderComments(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long workOrderId, LoggingService instance, ExCoreInfo exCoreInfo)
        {
            EntityList<Comment> masterCommentList = new EntityList<Comment>();
            try
            {
                using (CommentService commentService = new CommentService())
                {
                    var rdbQuery = new RdbQuery(typeof(Comment));

                    rdbQuery.AddClause(CommentDataRow.WorkOrderIdEntityColumn, EntityQueryOp.EQ, workOrderId);
                    // Logging goes through the LoggingService singleton at the level carried by
                    // exCoreInfo. A null exCoreInfo throws here, and the catch below logs it.
                    EntityList<Comment> commentLst = commentService.ToEntityList(persistenceManager, LoggingService.Instance, rdbQuery, queryStrategy, exCoreInfo.LoggingLevel);

                    // A null or empty result leaves the master list empty. Otherwise all fetched
                    // comments are copied into it.
                    if (commentLst != null && commentLst.Count() > 0)
                        masterCommentList.AddRange(commentLst);
                }
            }

            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exCoreInfo);
            }

            return masterCommentList;
        }

        /// <summary>
        /// Same flow as GetWorkOrderComments, but comments are matched on transaction id.
        /// </summary>
        public static EntityList<Comment> GetTransactionComments(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long transactionId, LoggingService instance , ExCoreInfo exCoreInfo)
        {
            EntityList<Comment> masterCommentList = new EntityList<Comment>();
            try
            {
                using (CommentService commentService = new CommentService())
                {
                    var rdbQuery = new RdbQuery(typeof(Comment));

                    rdbQuery.AddClause(CommentDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, transactionId);
                    // Logging uses the LoggingService singleton and the exCoreInfo logging level,
                    // as in the work-order version.
                    EntityList<Comment> commentLst = commentService.ToEntityList(persistenceManager, LoggingService.Instance, rdbQuery, queryStrategy, exCoreInfo.LoggingLevel);

                    if (commentLst != null && commentLst.Count() > 0)
                        masterCommentList.AddRange(commentLst);
                }
            }

            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exCoreInfo);
            }

            return masterCommentList;
        }
        /// <summary>
        /// A tax-rate id without a value returns null at once, with no query. For example, a null
        /// taxRateId skips the database, while 12 queries for the row whose Id is 12.
        /// </summary>
        public static TaxRate GetTaxRateById(PersistenceManager manager, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo, ILoggingService logger,  long? taxRateId)
        {
            TaxRate taxRate = null;
            if (!taxRateId.HasValue)
                return taxRate;

            try
            {
                var taxQuery = new RdbQuery(typeof(TaxRate));
                taxQuery.AddClause(TaxRateDataRow.IdEntityColumn, EntityQueryOp.EQ, taxRateId);
                // On exception taxRate keeps its null start value, which is what the method
                // returns.
                taxRate = manager.GetEntity<TaxRate>(taxQuery, queryStrategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }
            return taxRate;
        }

        public static POInvoice GetPOInvoiceById(PersistenceManager manager, long poInvoiceId, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            try
            {
                // Despite its name, this query targets POInvoice rows by Id.
                var taxQuery = new RdbQuery(typeof(POInvoice));
                taxQuery.AddClause(POInvoiceDataRow.IdEntityColumn, EntityQueryOp.EQ, poInvoiceId);
                return manager.GetEntity<POInvoice>(taxQuery, queryStrategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }
            return null;
        }

        /// <summary>
        /// Returns a purchase order's invoices that have no receiving id, meaning they are not yet
        /// tied to a receiving record. On failure it returns the empty list it created before the
        /// query.
        /// </summary>
        public static EntityList<POInvoice> GetPOInvoicesByPOId(PersistenceManager manager, long purchaseOrderId, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            EntityList<POInvoice> poInvoices = new EntityList<POInvoice>();
            
            try
            {
                var poInvoiceQuery = new RdbQuery(typeof(POInvoice));
                poInvoiceQuery.AddClause(POInvoiceDataRow.PurchaseOrderIdEntityColumn, EntityQueryOp.EQ, purchaseOrderId);
                // IsNull takes no value; it keeps only rows whose ReceivingId column is null.
                poInvoiceQuery.AddClause(POInvoiceDataRow.ReceivingIdEntityColumn, EntityQueryOp.IsNull);
                poInvoices.AddRange(PmUtilities.GetEntities<POInvoice>(manager, poInvoiceQuery, queryStrategy));
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }
            return poInvoices;
        }

        /// <summary>
        /// Returns the promo tags for exCoreInfo's company. exCoreInfo is read without a null check
        /// here, unlike GetBPCSettings.
        /// </summary>
        public static EntityList<PromoTags> GetPromoTags(PersistenceManager manager, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            var resultList = new EntityList<PromoTags>();

            try
            {
                RdbQuery query = new RdbQuery(typeof(PromoTags));
                query.AddClause(PromoTagsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);
                // The fetched list replaces the preallocated one. The empty list survives only
                // when the query throws.
                resultList = PmUtilities.GetEntities<PromoTags>(manager, query, queryStrategy);

            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }

            return resultList;
        }
        
        /// <summary>
        /// Fetches allotments whose open-to-buy plan shard id is any of the given ids, using an In
        /// clause over the whole list.
        /// </summary>
        public static EntityList<OTBPSDeptAllotment> GetDepartmentAllotmentsByShardIds(PersistenceManager persistenceManager, List<long> ids, QueryStrategy queryStrategy , LoggingService logger, ExCoreInfo exCoreInfo)
        {
            EntityList<OTBPSDeptAllotment> allotments = new EntityList<OTBPSDeptAllotment>();

            try
            {
                var rdbQuery = new RdbQuery(typeof(OTBPSDeptAllotment));
                rdbQuery.AddClause(OTBPSDeptAllotmentDataRow.OpenToBuyPlanShardIdEntityColumn, EntityQueryOp.In, ids);
                allotments.AddRange(PmUtilities.GetEntities<OTBPSDeptAllotment>(persistenceManager, rdbQuery, queryStrategy));
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }

            return allotments;
        }

        /// <summary>
        /// Single settings row per company code. There is no try/catch, so errors propagate to the
        /// caller.
        /// </summary>
        public static CompanySettings GetCompanySettings(PersistenceManager persistenceManager, QueryStrategy queryStrategy, long companyCode)
        {
            var q = new RdbQuery(typeof(CompanySettings));
            q.AddClause(CompanySettingsDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
            return PmUtilities.GetEntity<CompanySettings>(persistenceManager, q, queryStrategy);
        }
        
        /// <summary>
        /// Same as GetDepartmentAllotmentsByShardIds, but the In clause matches the allotment's own
        /// Id.
        /// </summary>
        public static EntityList<OTBPSDeptAllotment> GetDepartmentAllotmentsByIds(PersistenceManager persistenceManager, List<long> ids, QueryStrategy queryStrategy, LoggingService logger, ExCoreInfo exCoreInfo)
        {
            EntityList<OTBPSDeptAllotment> allotments = new EntityList<OTBPSDeptAllotment>();

            try
            {
                var rdbQuery = new RdbQuery(typeof(OTBPSDeptAllotment));
                rdbQuery.AddClause(OTBPSDeptAllotmentDataRow.IdEntityColumn, EntityQueryOp.In, ids);
                allotments.AddRange(PmUtilities.GetEntities<OTBPSDeptAllotment>(persistenceManager, rdbQuery, queryStrategy));
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }

            return allotments;
        }

        /// <summary>
        /// Finds the enabled printer layout assigned to a workstation for a transaction type. The
        /// type decides which layout id on the workstation is searched, and the first enabled match
        /// is returned, or null on no match or failure.
        /// </summary>
        public static WorkstationPrinterLayout GetMyWorkstationPrinterLayout(PersistenceManager manager, Workstation workstation, int transactionType, QueryStrategy queryStrategy,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            WorkstationPrinterLayout myWsPrinterLayout = null;
            
            try
            {
                using (var wsPrinterLayoutSvc = new WorkstationPrinterLayoutService())
                {
                    var wspl = new WorkstationPrinterLayoutSearchDTO();
                    wspl.WorkstationId = workstation.WorkstationId;

                    // Sale uses the sales-order receipt layout and Receiving uses the receiving
                    // document layout. Every other type, such as Estimate, falls to the sales
                    // receipt layout.
                    if (transactionType == (int)TransactionTypeEnum.Sale)
                    {
                        // GetValueOrDefault turns an unset layout id into 0, so the search then
                        // runs with layout id 0 instead of failing.
                        wspl.PrinterLayoutId = workstation.SalesOrderReceiptLayoutId.GetValueOrDefault();
                    }
                    else if (transactionType == (int)TransactionTypeEnum.Receiving)
                    {
                        wspl.PrinterLayoutId = workstation.ReceivingDocPrinterLayoutId.GetValueOrDefault();
                    }

                    else
                    {
                        wspl.PrinterLayoutId = workstation.SalesReceiptLayoutId.GetValueOrDefault();
                    }
                    
                    wspl.IsEnabled = true;

                    // The search uses the LoggingService singleton and exCoreInfo's logging level,
                    // not the logger parameter. A null workstation or exCoreInfo throws inside the
                    // try and is logged.
                    var wspls = wsPrinterLayoutSvc.SearchBy(manager,wspl, LoggingService.Instance, queryStrategy, exCoreInfo.LoggingLevel);
                    myWsPrinterLayout = wspls?.FirstOrDefault();
                }
                
            }
            catch (Exception e)
            {
                LoggingService.Instance.LogException(e, exCoreInfo);
            }

            return myWsPrinterLayout;
        }

        /// <summary>
        /// Creates a serial-number audit entity in the manager and fills in who, where, what and
        /// when, without saving it. The caller must call SaveChanges for the audit to persist.
        /// </summary>
        public static SerialNumberAudit BuildSerialNumberAudit(PersistenceManager persistenceManager, long companyCode, long invGroupId, 
            long employeeId, string actionType, string memo, SerialNumber serialNumber,
            ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            SerialNumberAudit _Entity = null;
            
            try
            {
                // Create receives the serial number and company code, while the employee,
                // inventory group, memo, action and time are set on the returned entity below.
                _Entity = SerialNumberAudit.Create(persistenceManager, serialNumber, companyCode, LoggingService.Instance, exCoreInfo.LoggingLevel);

                _Entity.EmployeeId = employeeId;
                _Entity.InvGroupId = invGroupId;
                _Entity.Memo = memo;
                // If actionType is null this call throws. The catch logs it and the
                // already-created entity is returned with the remaining fields unset.
                _Entity.ActionType = actionType.ToString();
                // The timestamp is the server's local time from DateTime.Now, not UTC.
                _Entity.ActionTimeStamp = DateTime.Now;
            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }
            return _Entity;
        }

        /// <summary>
        /// Looks up one Shopify admin account by Id and returns null if the query throws.
        /// </summary>
        public static ShopifyAdminAccount GetShopifyAdminAccountById(PersistenceManager persistenceManager,
            QueryStrategy queryStrategy, long adminAccountId, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var rdbQuery = new RdbQuery(typeof(ShopifyAdminAccount));
                rdbQuery.AddClause(ShopifyAdminAccountDataRow.IdEntityColumn,
                    EntityQueryOp.EQ, adminAccountId);
                return persistenceManager.GetEntity<ShopifyAdminAccount>(rdbQuery, queryStrategy);
            }
            catch(Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return null;
        }

        /// <summary>
        /// Returns every Shopify admin account with no company or store filter. Unlike the other
        /// list helpers in this class, it returns null rather than an empty list when the query
        /// fails.
        /// </summary>
        public static EntityList<ShopifyAdminAccount> GetShopifyAdminAccounts(PersistenceManager persistenceManager,
            QueryStrategy queryStrategy, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                var rdbQuery = new RdbQuery(typeof(ShopifyAdminAccount));
              return PmUtilities.GetEntities<ShopifyAdminAccount>(persistenceManager, rdbQuery, queryStrategy);
            }
            catch(Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return null;
        }
    }
}
