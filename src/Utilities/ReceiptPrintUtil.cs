/*
 * Builds receipts, web-order receipts, packing slips and pick tickets for a single transaction,
 * then either sends them to the workstation's printer or shows them in a preview dialog.
 * LoadRequiredData caches company, inventory-group, workstation and label settings on the shared
 * Instance, along with enabled printer layouts, document trailers and receipt titles, and every
 * later call reads that cache. A print request loads the transaction through the print views into
 * a view model and picks a report class by the printer layout's name. It then applies the cached
 * settings and either prints on a background task or opens a preview when no printer name is set.
 * After a receipt print, cached print-view entities are removed from the persistence manager.
 */
using DevExpress.XtraReports.UI;
using EntityServices.DTO;
using EntityServices.Enums;
using EntityServices.Interfaces;
using EntityServices.Models;
using EntityServices.Reports;
using EntityServices.Services;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace EntityServices.Utilities
{
    /// <summary>
    /// Normally used through Instance as one shared object, so the settings loaded by
    /// LoadRequiredData and the flag set by SetCreditEpsPrintItemized stay in force for every later
    /// print until they are replaced. LoadRequiredData must run before any print call, because the
    /// print paths use _logger and _exCoreInfo, and both stay unset until then.
    /// </summary>
    public sealed class ReceiptPrintUtil
    {
        private ILoggingService _logger;
        private ExCoreInfo _exCoreInfo;
        /// <summary>
        /// Query strategy used for the layout, trailer and title searches and for the web-order
        /// lookups; the main receipt view load ignores it and always reads from the data source.
        /// </summary>
        private QueryStrategy _strategy;


        /// <summary>
        /// Scalar settings copied by LoadRequiredData from company info, company settings, the
        /// inventory group, the workstation and the company label; the view model builder and the
        /// report printers read them on each print.
        /// </summary>
        private string _companyName;
        private long _companyCode;
        private long _invGroupId;
        private string _transactionNotes1Label;
        private string _transactionNotes2Label;
        private string _transactionNotes3Label;
        private string _transactionNotes4Label;
        private string _transactionNotesLongLabel;
        private bool _printUsernameOnReceipt;
        private bool _printStoreNameOnReceipt;
        private bool _showARBalanceOnReceipt;
        /// <summary>
        /// Held as an int and cast to ReceiptSortFieldEnum only when report parameters are built.
        /// </summary>
        private int _receiptSortFieldEnum;
        private bool _receiptSortAscending;
        private bool _allowRtLoyalty;
        private bool _showArChargeOnReceipt;
        private bool _hideLoyaltyOnReceipt;
        private bool _hideStoreCreditOnReceipt;
        private bool _hideBarcodeOnReceipt;
        private bool _consolidateReceiptItems;
        private bool _hideLineDiscount;
        private bool _hideTotalDiscount;
        private bool _printCustAddressOnReceipt;

        /// <summary>
        /// Enabled workstation printer layouts keyed by PrinterLayoutId; LoadRequiredData replaces
        /// the whole map, and GetWorkstationPrinterLayoutByTransactionType reads it.
        /// </summary>
        Dictionary<long, WorkstationPrinterLayout> WorkstationLayouts = new Dictionary<long, WorkstationPrinterLayout>();
        /// <summary>
        /// Workstation layout ids per document kind; a workstation with no layout set stores 0
        /// here, which then looks up key 0 in WorkstationLayouts.
        /// </summary>
        private long _salesReceiptLayoutId;
        private long _salesOrderReceiptLayoutId;
        private long _estimateLayoutId;
        /// <summary>
        /// Company document trailers, searched per receipt first by document type and inventory
        /// group, then by document type with no group.
        /// </summary>
        private EntityList<DocTrailerTemplate> _docTrailers = new EntityList<DocTrailerTemplate>();
        /// <summary>
        /// Read by every receipt printer when it chooses the copy count; web documents and pick
        /// tickets ignore it.
        /// </summary>
        private bool _alwaysPrintSecondReceipt;
        /// <summary>
        /// Header UDF show flags and labels go into the report parameters; the two labels are also
        /// copied onto each receipt view model.
        /// </summary>
        private bool _showHeaderUDF1;
        private string _headerUDF1Label;
        private bool _showHeaderUDF2;
        private string _headerUDF2Label;
        private string _taxLabel;
        /// <summary>
        /// Set through SetCreditEpsPrintItemized; only the three 40-column receipt printers read it
        /// when they decide on a second copy.
        /// </summary>
        private bool _credit_PrintItemizedReceipt;
        /// <summary>
        /// Receipt title per transaction type id, copied onto the view model before the layout
        /// printers apply any Return or Exchange override.
        /// </summary>
        private Dictionary<long, string> _receiptTitleText = new Dictionary<long, string>();

        /// <summary>
        /// Created on first access through Lazy, which in its default mode builds the object once
        /// even when the first callers arrive concurrently.
        /// </summary>
        public static ReceiptPrintUtil Instance { get { return lazy.Value; } }
        private static readonly Lazy<
            ReceiptPrintUtil> lazy = new Lazy<ReceiptPrintUtil>
            (() => new ReceiptPrintUtil());
        /// <summary>
        /// The constructor is public, so instances other than Instance can exist; each one needs
        /// its own LoadRequiredData call before it prints.
        /// </summary>
        public ReceiptPrintUtil()
        {
            this._credit_PrintItemizedReceipt = false;
        }
        /// <summary>
        /// Fills the cache from three service searches and the passed settings objects. The
        /// searches run before any scalar setting is assigned, so a search that throws leaves the
        /// earlier scalar values in place, while logger, strategy and core info are already
        /// replaced. companyInfo, invGroup and workstation are dereferenced directly, and so is
        /// companyLabel for the header UDF fields. companySettings may be null, in which case its
        /// four receipt flags become false.
        /// </summary>
        public void LoadRequiredData(PersistenceManager manager,
            CompanyInfo companyInfo,
            CompanySettings companySettings,
            InvGroup invGroup,
            Workstation workstation,
            CompanyLabel companyLabel,
            ILoggingService logger,
            QueryStrategy strategy,
            ExCoreInfo exCoreInfo)
        {
            // Stored first so the searches below already log through the caller's logger and
            // logging level.
            this._logger = logger;
            this._strategy = strategy;
            this._exCoreInfo = exCoreInfo;

            using (var service = new WorkstationPrinterLayoutService())
            {
                var search = new WorkstationPrinterLayoutSearchDTO();
                search.WorkstationId = workstation.WorkstationId;
                EntityList<WorkstationPrinterLayout> results = service.SearchBy(manager, search, _logger, _strategy, _exCoreInfo.LoggingLevel);
                // Keeps only enabled layouts, and when several share a PrinterLayoutId the first
                // in search order wins. Example: a disabled row and an enabled row for layout 5
                // leave the enabled one; two enabled rows for layout 5 keep the first.
                WorkstationLayouts = results
                    .Where(w => w.IsEnabled)
                    .GroupBy(g => g.PrinterLayoutId)
                    .ToDictionary(x => x.Key, y => y.FirstOrDefault());
            }

            using (var service = new DocTrailerTemplateService())
            {
                var search = new DocTrailerTemplateSearchDTO(companyInfo.CompanyCode);
                // Asks the search to leave out inactive trailers, so the per-receipt lookup only
                // chooses among what this search returns.
                search.ExcludeInactive = true;
                _docTrailers = service.SearchBy(manager, search, _logger, _strategy, _exCoreInfo.LoggingLevel);
            }

            using (var service = new TransactionTypeService())
            {
                // No criteria are set on this search; whatever it returns fills the title map.
                var search = new TransactionTypeSearchDTO();
                EntityList<TransactionType> results = service.SearchBy(manager, search, _logger, _strategy, _exCoreInfo.LoggingLevel);
                // A null result gives an empty map. If the result holds duplicate Ids,
                // ToDictionary throws, and the scalar settings below are not assigned.
                _receiptTitleText = results?.ToDictionary(
                    x => x.Id,
                    y => y.ReceiptTitleText
                    ) ?? new Dictionary<long, string>();
            }


            _companyName = companyInfo.CompanyName;
            _companyCode = companyInfo.CompanyCode;
            _invGroupId = invGroup.InvGroupId;
            _transactionNotes1Label = companyInfo.TransactionNotes1Label;
            _transactionNotes2Label = companyInfo.TransactionNotes2Label;
            _transactionNotes3Label = companyInfo.TransactionNotes3Label;
            _transactionNotes4Label = companyInfo.TransactionNotes4Label;
            _transactionNotesLongLabel = companyInfo.TransactionNotesLongLabel;
            _printUsernameOnReceipt = companyInfo.PrintUsernameOnReceipt;
            _printStoreNameOnReceipt = companyInfo.PrintStoreNameOnReceipt;
            _showArChargeOnReceipt = companyInfo.ShowArChargeOnReceipt;
            _receiptSortFieldEnum = companyInfo.ReceiptSortFieldEnum;
            _receiptSortAscending = companyInfo.ReceiptSortAscending;
            _allowRtLoyalty = companyInfo.AllowRtLoyalty;
            // Each company-settings flag falls back to false when companySettings is null.
            _showARBalanceOnReceipt = companySettings?.ShowARBalanceOnReceipt ?? false;
            _hideLoyaltyOnReceipt = companySettings?.HideLoyaltyOnReceipt ?? false;
            _hideStoreCreditOnReceipt = companySettings?.HideStoreCreditOnReceipt ?? false;
            _hideBarcodeOnReceipt = companySettings?.HideBarcodeOnReceipt ?? false;

            // Inventory-group settings control consolidation and discount display on every
            // receipt, and consolidation also on pick tickets and web documents.
            _consolidateReceiptItems = invGroup.ConsolidateReceiptItems;
            _hideLineDiscount = invGroup.HideLineDiscount;
            _hideTotalDiscount = invGroup.HideTotalDiscount;
            _printCustAddressOnReceipt = invGroup.PrintCustAddressOnReceipt;

            // Nullable layout ids collapse to 0, so GetWorkstationPrinterLayoutByTransactionType
            // finds a layout for them only if one is keyed 0.
            this._salesReceiptLayoutId = workstation.SalesReceiptLayoutId ?? 0;
            this._salesOrderReceiptLayoutId = workstation.SalesOrderReceiptLayoutId ?? 0;
            this._estimateLayoutId = workstation.EstimateLayoutId ?? 0;

            // Whether receipts print a second copy; each receipt printer reads it as it chooses
            // the copy count.
            this._alwaysPrintSecondReceipt = workstation.AlwaysPrintSecondReceipt;

            // A null TaxLabel becomes an empty string for the report parameters.
            this._taxLabel = companyLabel?.TaxLabel ?? string.Empty;

            this._showHeaderUDF1 = companyLabel.HeaderUdf1Show;
            this._headerUDF1Label = companyLabel.HeaderUdf1Label;
            this._showHeaderUDF2 = companyLabel.HeaderUdf2Show;
            this._headerUDF2Label = companyLabel.HeaderUdf2Label;
        }

        /// <summary>
        /// Changes shared state on the object, so the value holds for all later receipts until it
        /// is called again.
        /// </summary>
        public void SetCreditEpsPrintItemized(bool status)
        {
            this._credit_PrintItemizedReceipt = status;
            return;
        }

        /// <summary>
        /// Maps a transaction type id to one of the three workstation layout ids and looks that id
        /// up among the enabled layouts. Types 1, 2 and 6 use the sales receipt layout, 3 uses the
        /// sales-order layout and 7 the estimate layout; any other type looks up key 0. Example:
        /// type 7 with EstimateLayoutId 12 returns the layout keyed 12 only if an enabled row for
        /// 12 was loaded; otherwise it returns null.
        /// </summary>
        internal WorkstationPrinterLayout GetWorkstationPrinterLayoutByTransactionType(long transactionTypeId)
        {
            var layoutId = 0L;
            if ((transactionTypeId.Equals(1) || transactionTypeId.Equals(2)) || transactionTypeId.Equals(6))
            {
                layoutId = _salesReceiptLayoutId;
            }
            else if (transactionTypeId.Equals(3))
            {
                layoutId = _salesOrderReceiptLayoutId;
            }
            else if (transactionTypeId.Equals(7))
            {
                layoutId = _estimateLayoutId;
            }

            // TryGetValue leaves layout null on a miss, and that null ends in the plain 40-column
            // preview in ProcessPrintReceipt.
            WorkstationLayouts.TryGetValue(layoutId, out WorkstationPrinterLayout layout);

            return layout;
        }

        /// <summary>
        /// Loads the print view for one transaction with its details and tenders, builds the
        /// TransactionViewModel and copies the cached settings onto it. Returns null when the view
        /// row is missing or something throws before the view model exists. Each step appends its
        /// elapsed time to a trace string, which is written at the end whether or not the build
        /// succeeded.
        /// </summary>
        private TransactionViewModel BuildReceiptPrintViewModel2(PersistenceManager manager, long transactionId, CompanyLabel companyLabel)
        {
            TransactionViewModel vm = null;

            string log = "viewPrintReceipt Test Timing:";
            // totalTime spans the whole method; timer is passed by ref to each Timing call to give
            // the per-step figures.
            Stopwatch totalTime = Stopwatch.StartNew();
            Stopwatch timer = Stopwatch.StartNew();
            viewPrintReceipt item = null;

            try
            {
                using (var service = new viewPrintReceiptService())
                {
                    var search = new viewPrintReceiptSearchDTO()
                    {
                        TransactionId = transactionId,
                        SpanDetails = true,
                        SpanTenders = true
                    };
                    // DataSourceOnly makes the row come from the data source even when a copy is
                    // already held in the manager's cache.
                    item = service.GetById(manager, search, _logger, QueryStrategy.DataSourceOnly, _exCoreInfo.LoggingLevel);
                }
                log += LogLineUtil.Timing(Environment.NewLine + "Pull Data", ref timer);
                // IsNullEntity covers the persistence layer's null-object result for a missing
                // row, in addition to a plain null.
                if (item != null && !item.IsNullEntity)
                {
                    // The layout is chosen by the transaction's type; when it is null, the view
                    // model carries no layout and ProcessPrintReceipt falls back to the 40-column
                    // preview.
                    var paperLayout = GetWorkstationPrinterLayoutByTransactionType(item.TransactionTypeId);
                    var tnxDetails = item.viewPrintReceiptDetails.ToList();
                    log += LogLineUtil.Timing(Environment.NewLine + "Pull Details", ref timer);
                    log += string.Format("Detail Count: {0}", tnxDetails?.Count);
                    var tnxTenders = item.viewPrintReceiptTenders.ToList(); ;
                    log += LogLineUtil.Timing(Environment.NewLine + "Pull Tenders", ref timer);
                    log += string.Format("Tenders Count: {0}", tnxTenders?.Count);

                    // Consolidation and line-discount settings go into the constructor; the
                    // remaining cached settings are set as properties below.
                    vm = new TransactionViewModel(item, tnxDetails, tnxTenders, paperLayout?.PrinterLayout, companyLabel, _consolidateReceiptItems, _hideLineDiscount);
                    log += LogLineUtil.Timing(Environment.NewLine + "Build VM", ref timer);

                    vm.CompanyName = _companyName;
                    vm.ShowArBalanceOnReceipt = _showARBalanceOnReceipt;
                    vm.HideTotalDiscounts = _hideTotalDiscount;
                    vm.Notes1LabelValue = _transactionNotes1Label;
                    vm.Notes2LabelValue = _transactionNotes2Label;
                    vm.Notes3LabelValue = _transactionNotes3Label;
                    vm.Notes4LabelValue = _transactionNotes4Label;
                    vm.NotesLongLabelValue = _transactionNotesLongLabel;
                    vm.PrintUsernameOnReceipt = _printUsernameOnReceipt;
                    // An empty printer name later means preview rather than print, even when
                    // PrintReceipt was called.
                    vm.PrinterName = paperLayout?.PrinterName ?? string.Empty;
                    vm.HeaderUDF1Label = _headerUDF1Label;
                    vm.HeaderUDF2Label = _headerUDF2Label;
                    log += LogLineUtil.Timing(Environment.NewLine + "Populate Base Fields", ref timer);

                    // A trailer for this document type and the transaction's inventory group wins;
                    // otherwise one for the type with no inventory group is used. Example: with
                    // trailers (type 1, group 4) and (type 1, no group), a type-1 sale in group 4
                    // gets the first and one in group 9 gets the second; with neither trailer,
                    // DocTrailer stays as the constructor left it.
                    var docTypeId = Convert.ToInt32(vm.TransactionTypeId);
                    var crits = _docTrailers.FirstOrDefault(f => (f.DocTypeId.Equals(docTypeId) && f.InvGroupId.Equals(vm.InvGroupId)));
                    if (crits == null || crits.IsNullEntity)
                    {
                        crits = _docTrailers.FirstOrDefault(f => f.DocTypeId.Equals(docTypeId) && !f.InvGroupId.HasValue);
                    }
                    if (crits != null && !crits.IsNullEntity)
                    {
                        vm.DocTrailer = crits.DocTrailer;
                    }
                    log += LogLineUtil.Timing(Environment.NewLine + "Retrieve DocTrailer", ref timer);

                    // A type missing from the map keeps the title the constructor set.
                    if (_receiptTitleText.TryGetValue(vm.TransactionTypeId, out var titleText))
                    {
                        vm.ReceiptTitleText = titleText;
                    }

                    // When AR charges are hidden, AR CHARGE tenders are dropped and the payment
                    // totals are recomputed from what remains. Example: Total 100,
                    // CashAdvantageAmt 0, with tenders cash 60 and AR CHARGE 40, leaves only cash
                    // 60, so TotalPayments is 60 and AmountDue is 40. The tender type must match
                    // the text exactly, including case.
                    if (!_showArChargeOnReceipt)
                    {
                        List<ReceiptTenderViewModel> newTenders = vm.ReceiptTenders.Where(w => !w.TenderType.Equals("AR CHARGE")).ToList();
                        // The collection is cleared and refilled in place, so the view model keeps
                        // the same ReceiptTenders instance.
                        vm.ReceiptTenders.Clear();
                        foreach (var newTender in newTenders)
                        {
                            vm.ReceiptTenders.Add(newTender);
                        }
                        vm.TotalPayments = vm.ReceiptTenders.Sum(s => s.Amount);
                        vm.AmountDue = vm.Total + vm.CashAdvantageAmt - vm.TotalPayments;
                    }
                    log += LogLineUtil.Timing(Environment.NewLine + "Handle Customer Info", ref timer);

                }
            }
            catch (Exception ex)
            {
                // An exception after the constructor has run returns the partly filled view model;
                // one thrown before it returns null.
                _logger.LogException(ex, _exCoreInfo);
            }
            timer.Stop();
            // The total timer has run since the method started, so this figure also covers time
            // spent before any exception.
            log += LogLineUtil.Timing(Environment.NewLine + "Full Process", ref totalTime, false);
            _logger.LogTrace("PrintUtil", log, _exCoreInfo.LoggingLevel);
            return vm;
        }

        /// <summary>
        /// Reuses the receipt view model and wraps it in a web-order view model, then adds the web
        /// order id, ship-to data and shipments. The consolidated detail lines are cleared first
        /// and refilled from the receipt model, so both models carry the same consolidated lines.
        /// </summary>
        private TransactionWebOrderViewModel BuildWebOrderPrintViewModel(PersistenceManager manager, long transactionId, CompanyLabel companyLabel)
        {
            var transactionVM = BuildReceiptPrintViewModel2(manager, transactionId, companyLabel);
            var vm = new TransactionWebOrderViewModel(transactionVM, transactionVM.TransactionDetails.ToList());
            vm.TransactionDetailsConsolidated.Clear();
            foreach (var tnxDetail in transactionVM.TransactionDetailsConsolidated)
            {
                vm.TransactionDetailsConsolidated.Add(tnxDetail);
            }

            // The transaction's row in the web-order view carries the web order's id; a
            // transaction without one is no web order.
            var query = new RdbQuery(typeof(viewA2Cv1_1_TransactionDetails));
            // Looks up this transaction's row in the web-order view by id, using the configured
            // strategy.
            query.AddClause(viewA2Cv1_1_TransactionDetailsDataRow.IdEntityColumn, EntityQueryOp.EQ, vm.Id);
            var tndtl = manager.GetEntity<viewA2Cv1_1_TransactionDetails>(query, _strategy);
            vm.A2COrderId = tndtl.A2COrderId;
            // An id of 0 or below leaves the ship-to fields and shipments empty, and the web-order
            // receipts then load no shipping sub-report.
            if (vm.A2COrderId > 0) //Web Order, attach the shipping information
            {
                // The query above runs through the manager with the configured strategy. The service
                // instance is only created and disposed here.
                using (new viewA2Cv1_1_TransactionDetailsService())
                {
                    if (tndtl != null && !tndtl.IsNullEntity)
                    {
                        vm.WebOrderNumber = tndtl.WebId;
                        // First and last names are joined with one space; when one part is
                        // missing, the text keeps a leading or trailing space.
                        vm.WebShipCustomer = tndtl.ShippingFirstName + " " + tndtl.ShippingLastName;
                        vm.WebShipAddress1 = tndtl.ShippingAddress1;
                        vm.WebShipAddress2 = tndtl.ShippingAddress2;
                        vm.WebShipCity = tndtl.ShippingCity;
                        vm.WebShipState = tndtl.ShippingState;
                        vm.WebShipZip = tndtl.ShippingZip;
                        vm.WebShipPhone = tndtl.CustomerPhone;
                        // Anything other than pickup in store is labelled Shipped.
                        vm.SelectedShippingMethod = tndtl.IsPickupInStore ? "Pickup" : "Shipped";
                    }
                }
                // The order's shipments, as the shipments sub-report prints them.
                using (var service = new viewTransactionShippingDetailService())
                {
                    // Shipments are requested for a one-element id list that holds only this
                    // transaction.
                    foreach (var shippingDetail in service.GetByTransactionIdList(manager, new List<long> { vm.Id }, _logger, _strategy, _exCoreInfo))
                        vm.ShippingDetails.Add(new TransactionShippingDetailViewModel(shippingDetail));
                }
            }
            return vm;
        }

        /// <summary>
        /// Removes the print-view entities that receipt loading left in the manager's cache:
        /// tenders first, then details, then receipt headers, so children go before their parent.
        /// Each list is the result of a cache-only query and is drained by taking and removing its
        /// first element until it is empty. An error is logged and stops the removals that remain.
        /// </summary>
        private void CleanupViewEntities(PersistenceManager manager)
        {
            try
            {
                // CacheOnly lists only what the manager already holds; nothing is read from the
                // data source.
                var entities = manager.GetEntities<viewPrintReceiptTender>(QueryStrategy.CacheOnly);
                while (entities?.Count > 0)
                {
                    var entity = entities[0];
                    entities.RemoveAt(0);
                    if (entity != null && !entity.IsNullEntity)
                    {
                        if (entity.RowState != DataRowState.Detached || entity.RowState != DataRowState.Deleted)
                        {
                            entity.RemoveFromManager();
                        }
                    }
                }

                var entities2 = manager.GetEntities<viewPrintReceiptDetail>(QueryStrategy.CacheOnly);
                while (entities2?.Count > 0)
                {
                    var entity = entities2[0];
                    entities2.RemoveAt(0);
                    if (entity != null && !entity.IsNullEntity)
                    {
                        if (entity.RowState != DataRowState.Detached || entity.RowState != DataRowState.Deleted)
                        {
                            entity.RemoveFromManager();
                        }
                    }
                }

                var entities3 = manager.GetEntities<viewPrintReceipt>(QueryStrategy.CacheOnly);
                while (entities3?.Count > 0)
                {
                    var entity = entities3[0];
                    entities3.RemoveAt(0);
                    if (entity != null && !entity.IsNullEntity)
                    {
                        if (entity.RowState != DataRowState.Detached || entity.RowState != DataRowState.Deleted)
                        {
                            entity.RemoveFromManager();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex, _exCoreInfo);
            }
        }

        /// <summary>
        /// Same build as PrintReceipt, but without sending to the printer, so the report opens in a
        /// preview dialog with the copy label Customer Copy.
        /// </summary>
        public void PreviewReceipt(PersistenceManager manager, long transactionId, CompanyLabel companyLabel)
        {
            ProcessPrintReceipt(manager, transactionId, companyLabel, false, "Customer Copy");
        }

        /// <summary>
        /// epsCopyLabel is written onto each card-processing response printed with the receipt; a
        /// blank label leaves the responses' own labels as they are.
        /// </summary>
        public void PrintReceipt(PersistenceManager manager,
            long transactionId,
            CompanyLabel companyLabel,
            string epsCopyLabel = "Customer Copy")
        {
            ProcessPrintReceipt(manager, transactionId, companyLabel, true, epsCopyLabel);
        }



        /// <summary>
        /// Builds the view model, traces how long the build took and hands a one-element list to
        /// the layout dispatcher. Cache cleanup comes after the try block, so it runs whether the
        /// build and dispatch succeed or fail.
        /// </summary>
        private void ProcessPrintReceipt(PersistenceManager manager,
            long transactionId,
            CompanyLabel companyLabel,
            bool sendToPrinter,
            string epsCopyLabel = "Customer Copy")
        {
            List<TransactionViewModel> transactions2 = new List<TransactionViewModel>();
            try
            {
                var stopwatchPrint = Stopwatch.StartNew();
                TransactionViewModel transaction = BuildReceiptPrintViewModel2(manager, transactionId, companyLabel);
                var printLog = LogLineUtil.Timing("Build Print VM", ref stopwatchPrint, false);
                _logger.LogTrace("PrintUtil", printLog, _exCoreInfo.LoggingLevel);
                transactions2.Add(transaction);
                ProcessPrintReceipt(transactions2, sendToPrinter, epsCopyLabel);

            }
            catch (Exception ex)
            {
                _logger.LogException(ex, _exCoreInfo);
            }
            CleanupViewEntities(manager);
        }

        /// <summary>
        /// Chooses the report by the exact layout name. Letter Receipt, Receipt Letter v2, 40col
        /// Receipt v2 and 40col Streamlined Receipt each have their own printer, and any other name
        /// uses the standard 40-column receipt. Only the first transaction's layout and printer
        /// name are consulted. Without a layout, or when the chosen printer throws, the standard
        /// 40-column report is previewed with no layout.
        /// </summary>
        private void ProcessPrintReceipt(List<TransactionViewModel> transactions,
            bool sendToPrinter,
            string epsCopyLabel = "Customer Copy")
        {
            try
            {
                var tnx = transactions.FirstOrDefault();
                if (tnx.PrinterLayout != null && !tnx.PrinterLayout.IsNullEntity)
                {
                    // sendToPrinter false clears the printer name, and an empty name is what makes
                    // the layout printers preview instead of print.
                    var printerName = sendToPrinter ? tnx.PrinterName : string.Empty;

                    if (tnx.PrinterLayout.Name == "Letter Receipt")
                    {
                        PrintLetterReceipt(transactions, tnx.PrinterLayout, printerName, epsCopyLabel);
                        return;
                    }
                    else if (tnx.PrinterLayout.Name == "Receipt Letter v2")
                    {
                        PrintLetterReceiptV2(transactions, tnx.PrinterLayout, printerName, epsCopyLabel);
                        return;
                    }
                    else if (tnx.PrinterLayout.Name == "40col Receipt v2")
                    {
                        Print40ColV2Receipt(transactions, tnx.PrinterLayout, printerName, epsCopyLabel);
                        return;
                    }
                    else if (tnx.PrinterLayout.Name == "40col Streamlined Receipt")
                    {
                        Print40ColStreamlinedReceipt(transactions, tnx.PrinterLayout, printerName, epsCopyLabel);
                        return;
                    }
                    Print40ColReceipt(transactions, tnx.PrinterLayout, printerName, epsCopyLabel);
                    return;
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex, _exCoreInfo);
            }
            Print40ColReceipt(transactions, null, string.Empty, epsCopyLabel);
        }

        /// <summary>
        /// Standard 40-column receipt. The cached settings become report parameters, and the page
        /// is widened and shifted by the first transaction's horizontal adjustment. Sales orders,
        /// hidden barcodes, returns and exchanges each adjust the report, card responses and voided
        /// tenders go to sub-reports, and the report is then printed or previewed.
        /// </summary>
        private void Print40ColReceipt(List<TransactionViewModel> transactions,
            PrinterLayout layout,
            string printerName,
            string epsCopyLabel)
        {
            var receiptParams = new ReceiptPrintParams()
            {
                PrinterLayout = layout,
                ShowStoreName = _printStoreNameOnReceipt,
                HideLineDiscounts = _hideLineDiscount,
                HideTotalDiscounts = _hideTotalDiscount,
                ShowConsolidated = _consolidateReceiptItems,
                ReceiptSortFieldEnum = (ReceiptSortFieldEnum)_receiptSortFieldEnum,
                ReceiptSortAscending = _receiptSortAscending,
                HideLoyalty = _hideLoyaltyOnReceipt,
                HideStoreCredit = _hideStoreCreditOnReceipt,
                TaxLabel = _taxLabel,
                HeaderUDF1Label = _headerUDF1Label,
                HeaderUDF2Label = _headerUDF2Label,
                ShowHeaderUdf1 = _showHeaderUDF1,
                ShowHeaderUdf2 = _showHeaderUDF2,
            };
            var report = new ReceiptReport(receiptParams);
            var txnTypeId = transactions.FirstOrDefault()?.TransactionTypeId;
            // The adjustment is added to both width and left margin. Example: with
            // PrinterHorizontalAdjust 15, both grow by 15 in the report's units, so the content
            // shifts right without losing width. With no transaction the adjustment is 0.
            report.PageWidth = report.PageWidth + (transactions.FirstOrDefault()?.PrinterHorizontalAdjust ?? 0);
            report.Margins.Left = report.Margins.Left + (transactions.FirstOrDefault()?.PrinterHorizontalAdjust ?? 0);
            if (txnTypeId == 3) //Sales Order
            {
                report.SetSalesOrder();
            }
            if (_hideBarcodeOnReceipt)
            {
                report.HideBarcode();
            }

            report.LoadLogo();

            //Check if return, if so, replace the Title Text
            if (transactions.Count == 1)
            {
                // Title overrides apply only when a single transaction is printed. A type-2
                // transaction, or one with returned items and no sold items, is marked as a return
                // and titled Return; a type-1 transaction with both returned and sold items is
                // titled Exchange. Example: on type 1, ReturnItemCount 2 and SalesItemCount 0 give
                // Return, 2 and 1 give Exchange, and 0 and 3 keep the loaded title.
                var tnx = transactions[0];
                if (txnTypeId == 2 || (tnx.ReturnItemCount > 0 && tnx.SalesItemCount == 0))
                {
                    report.SetAsReturn();
                    tnx.ReceiptTitleText = "Return";
                }
                else if (txnTypeId == 1 && tnx.ReturnItemCount > 0 && tnx.SalesItemCount > 0)
                {
                    //Exchange
                    tnx.ReceiptTitleText = "Exchange";
                }
            }
            report.DataSource = transactions;

            //Eps Log
            var epsLog = transactions.SelectMany(x => x.EpsResponses).ToList();
            // Card-processing responses from all transactions go into one sub-report; when a copy
            // label is given, it overwrites each response's label first.
            if (epsLog.Count > 0)
            {
                if (!string.IsNullOrWhiteSpace(epsCopyLabel))
                {
                    foreach (var epsLog1 in epsLog)
                    {
                        epsLog1.CopyLabel = epsCopyLabel;
                    }
                }
                report.LoadEpsSubReport(epsLog);
            }

            //Voided
            var voided = transactions.Where(w => w.IsVoided).SelectMany(s => s.VoidedTenders).ToList();
            // Voided tenders are taken only from transactions flagged as voided.
            if (voided.Count > 0)
            {
                report.LoadVoidedTendersReport(voided);
            }

            // A blank printer name means preview. Printing runs on a thread-pool task that is not
            // awaited, so this method returns before the job finishes, and exceptions from that
            // task do not reach the catch in ProcessPrintReceipt. The preview dialog runs on the
            // calling thread.
            if (!string.IsNullOrWhiteSpace(printerName))
            {
                var copies = 1;
                // Two copies when the workstation always prints a second receipt, unless card
                // responses are printed and the itemized-credit flag is on. Example: with
                // AlwaysPrintSecondReceipt on and no card responses, 2 copies; with one response
                // and itemized on, 1 copy; with one response and itemized off, 2 copies.
                if (_alwaysPrintSecondReceipt && (epsLog.Count == 0 || !_credit_PrintItemizedReceipt))
                {
                    copies = 2;
                }
                Task.Run(() => PrinterTools.PrintReport(report, printerName, copies, this._logger, this._exCoreInfo));
            }
            else
            {
                PrinterTools.ShowPreviewDialog(report, this._logger, this._exCoreInfo);
            }
        }

        /// <summary>
        /// Same steps, parameters and copy rule as Print40ColReceipt, but built on the
        /// Receipt40ColV2 report class.
        /// </summary>
        private void Print40ColV2Receipt(List<TransactionViewModel> transactions,
            PrinterLayout layout,
            string printerName,
            string epsCopyLabel)
        {
            var receiptParams = new ReceiptPrintParams()
            {
                PrinterLayout = layout,
                ShowStoreName = _printStoreNameOnReceipt,
                HideLineDiscounts = _hideLineDiscount,
                HideTotalDiscounts = _hideTotalDiscount,
                ShowConsolidated = _consolidateReceiptItems,
                ReceiptSortFieldEnum = (ReceiptSortFieldEnum)_receiptSortFieldEnum,
                ReceiptSortAscending = _receiptSortAscending,
                HideLoyalty = _hideLoyaltyOnReceipt,
                HideStoreCredit = _hideStoreCreditOnReceipt,
                TaxLabel = _taxLabel,
                HeaderUDF1Label = _headerUDF1Label,
                HeaderUDF2Label = _headerUDF2Label,
                ShowHeaderUdf1 = _showHeaderUDF1,
                ShowHeaderUdf2 = _showHeaderUDF2,
            };
            var report = new Receipt40ColV2(receiptParams);
            var txnTypeId = transactions.FirstOrDefault()?.TransactionTypeId;
            report.PageWidth = report.PageWidth + (transactions.FirstOrDefault()?.PrinterHorizontalAdjust ?? 0);
            report.Margins.Left = report.Margins.Left + (transactions.FirstOrDefault()?.PrinterHorizontalAdjust ?? 0);
            if (txnTypeId == 3) //Sales Order
            {
                report.SetSalesOrder();
            }
            if (_hideBarcodeOnReceipt)
            {
                report.HideBarcode();
            }

            report.LoadLogo();

            //Check if return, if so, replace the Title Text
            if (transactions.Count == 1)
            {
                var tnx = transactions[0];
                if (txnTypeId == 2 || (tnx.ReturnItemCount > 0 && tnx.SalesItemCount == 0))
                {
                    report.SetAsReturn();
                    tnx.ReceiptTitleText = "Return";
                }
                else if (txnTypeId == 1 && tnx.ReturnItemCount > 0 && tnx.SalesItemCount > 0)
                {
                    //Exchange
                    tnx.ReceiptTitleText = "Exchange";
                }
            }
            report.DataSource = transactions;

            //Eps Log
            var epsLog = transactions.SelectMany(x => x.EpsResponses).ToList();
            if (epsLog.Count > 0)
            {
                if (!string.IsNullOrWhiteSpace(epsCopyLabel))
                {
                    foreach (var epsLog1 in epsLog)
                    {
                        epsLog1.CopyLabel = epsCopyLabel;
                    }
                }
                report.LoadEpsSubReport(epsLog);
            }

            //Voided
            var voided = transactions.Where(w => w.IsVoided).SelectMany(s => s.VoidedTenders)?.ToList();
            if (voided?.Count > 0)
            {
                report.LoadVoidedTendersReport(voided);
            }

            if (!string.IsNullOrWhiteSpace(printerName))
            {
                var copies = 1;
                if (_alwaysPrintSecondReceipt && (epsLog.Count == 0 || !_credit_PrintItemizedReceipt))
                {
                    copies = 2;
                }
                Task.Run(() => PrinterTools.PrintReport(report, printerName, copies, this._logger, this._exCoreInfo));
            }
            else
            {
                PrinterTools.ShowPreviewDialog(report, this._logger, this._exCoreInfo);
            }
        }

        /// <summary>
        /// Same steps, parameters and copy rule as Print40ColReceipt, but built on the
        /// Receipt40ColStreamlined report class.
        /// </summary>
        private void Print40ColStreamlinedReceipt(List<TransactionViewModel> transactions,
            PrinterLayout layout,
            string printerName,
            string epsCopyLabel)
        {
            var receiptParams = new ReceiptPrintParams()
            {
                PrinterLayout = layout,
                ShowStoreName = _printStoreNameOnReceipt,
                HideLineDiscounts = _hideLineDiscount,
                HideTotalDiscounts = _hideTotalDiscount,
                ShowConsolidated = _consolidateReceiptItems,
                ReceiptSortFieldEnum = (ReceiptSortFieldEnum)_receiptSortFieldEnum,
                ReceiptSortAscending = _receiptSortAscending,
                HideLoyalty = _hideLoyaltyOnReceipt,
                HideStoreCredit = _hideStoreCreditOnReceipt,
                TaxLabel = _taxLabel,
                HeaderUDF1Label = _headerUDF1Label,
                HeaderUDF2Label = _headerUDF2Label,
                ShowHeaderUdf1 = _showHeaderUDF1,
                ShowHeaderUdf2 = _showHeaderUDF2,
            };
            var report = new Receipt40ColStreamlined(receiptParams);
            var txnTypeId = transactions.FirstOrDefault()?.TransactionTypeId;
            report.PageWidth = report.PageWidth + (transactions.FirstOrDefault()?.PrinterHorizontalAdjust ?? 0);
            report.Margins.Left = report.Margins.Left + (transactions.FirstOrDefault()?.PrinterHorizontalAdjust ?? 0);
            if (txnTypeId == 3) //Sales Order
            {
                report.SetSalesOrder();
            }
            if (_hideBarcodeOnReceipt)
            {
                report.HideBarcode();
            }

            report.LoadLogo();

            //Check if return, if so, replace the Title Text
            if (transactions.Count == 1)
            {
                var tnx = transactions[0];
                if (txnTypeId == 2 || (tnx.ReturnItemCount > 0 && tnx.SalesItemCount == 0))
                {
                    report.SetAsReturn();
                    tnx.ReceiptTitleText = "Return";
                }
                else if (txnTypeId == 1 && tnx.ReturnItemCount > 0 && tnx.SalesItemCount > 0)
                {
                    //Exchange
                    tnx.ReceiptTitleText = "Exchange";
                }
            }
            report.DataSource = transactions;

            //Eps Log
            var epsLog = transactions.SelectMany(x => x.EpsResponses).ToList();
            if (epsLog.Count > 0)
            {
                if (!string.IsNullOrWhiteSpace(epsCopyLabel))
                {
                    foreach (var epsLog1 in epsLog)
                    {
                        epsLog1.CopyLabel = epsCopyLabel;
                    }
                }
                report.LoadEpsSubReport(epsLog);
            }

            //Voided
            var voided = transactions.Where(w => w.IsVoided).SelectMany(s => s.VoidedTenders)?.ToList();
            if (voided?.Count > 0)
            {
                report.LoadVoidedTendersReport(voided);
            }

            if (!string.IsNullOrWhiteSpace(printerName))
            {
                var copies = 1;
                if (_alwaysPrintSecondReceipt && (epsLog.Count == 0 || !_credit_PrintItemizedReceipt))
                {
                    copies = 2;
                }
                Task.Run(() => PrinterTools.PrintReport(report, printerName, copies, this._logger, this._exCoreInfo));
            }
            else
            {
                PrinterTools.ShowPreviewDialog(report, this._logger, this._exCoreInfo);
            }
        }

        /// <summary>
        /// Letter-size receipt. Unlike the 40-column printers, it does not mark sales orders or
        /// returns on the report and loads no voided-tenders sub-report. Card responses are passed
        /// through LoadEpsResponses, and the copy count does not depend on them.
        /// </summary>
        private void PrintLetterReceipt(List<TransactionViewModel> transactions,
            PrinterLayout layout,
            string printerName,
            string epsCopyLabel)
        {
            var receiptParams = new ReceiptPrintParams()
            {
                PrinterLayout = layout,
                ShowStoreName = _printStoreNameOnReceipt,
                HideLineDiscounts = _hideLineDiscount,
                HideTotalDiscounts = _hideTotalDiscount,
                ShowConsolidated = _consolidateReceiptItems,
                TaxLabel = _taxLabel,
                ReceiptSortFieldEnum = (ReceiptSortFieldEnum)_receiptSortFieldEnum,
                ReceiptSortAscending = _receiptSortAscending,
                HideLoyalty = _hideLoyaltyOnReceipt,
                HideStoreCredit = _hideStoreCreditOnReceipt,
                HeaderUDF1Label = _headerUDF1Label,
                HeaderUDF2Label = _headerUDF2Label,
                ShowHeaderUdf1 = _showHeaderUDF1,
                ShowHeaderUdf2 = _showHeaderUDF2,
            };
            var report = new ReceiptLetterReport(receiptParams);
            var txnTypeId = transactions.FirstOrDefault()?.TransactionTypeId;
            report.PageWidth = report.PageWidth + (transactions.FirstOrDefault()?.PrinterHorizontalAdjust ?? 0);
            report.Margins.Left = report.Margins.Left + (transactions.FirstOrDefault()?.PrinterHorizontalAdjust ?? 0);
            if (_hideBarcodeOnReceipt)
            {
                report.HideBarcode();
            }

            report.LoadLogo();

            //Replace Title Text
            if (transactions.Count == 1)
            {
                var tnx = transactions[0];
                // Title rules for a single transaction: type 2 gives Return. Type 1 gives Exchange
                // when the returned and sold counts are equal and all detail lines share one Id,
                // or when both counts are above zero. Example: counts 1 and 1 with two different
                // detail ids give Exchange through the second rule. Unlike the 40-column rule, a
                // type-1 transaction with only returned items keeps its loaded title.
                if (txnTypeId == 2)
                {
                    tnx.ReceiptTitleText = "Return";
                }
                else if (txnTypeId == 1 && (tnx.ReturnItemCount == tnx.SalesItemCount && tnx.TransactionDetails.Select(i => i.Id).Distinct()?.Count() == 1))
                {
                    tnx.ReceiptTitleText = "Exchange";
                }
                else if (txnTypeId == 1 && tnx.ReturnItemCount > 0 && tnx.SalesItemCount > 0)
                {
                    //Exchange
                    tnx.ReceiptTitleText = "Exchange";
                }
            }
            report.DataSource = transactions;

            //Eps Log
            var epsLog = transactions.SelectMany(s => s.EpsResponses).ToList();
            if (epsLog?.Count > 0)
            {
                if (!string.IsNullOrWhiteSpace(epsCopyLabel))
                {
                    foreach (var epsLog1 in epsLog)
                    {
                        epsLog1.CopyLabel = epsCopyLabel;
                    }
                }
                report.LoadEpsResponses(epsLog);
            }

            if (!string.IsNullOrWhiteSpace(printerName))
            {
                var copies = 1;
                // Copies become 2 whenever the workstation always prints a second receipt, with or
                // without card responses.
                if (_alwaysPrintSecondReceipt && copies == 1)
                {
                    copies = 2;
                }
                Task.Run(() => PrinterTools.PrintReport(report, printerName, copies, this._logger, this._exCoreInfo));
            }
            else
            {
                PrinterTools.ShowPreviewDialog(report, this._logger, this._exCoreInfo);
            }
        }

        /// <summary>
        /// Same steps as PrintLetterReceipt, including the title rules and copy count, but built on
        /// the ReceiptLetterReportV2 report class.
        /// </summary>
        private void PrintLetterReceiptV2(List<TransactionViewModel> transactions,
            PrinterLayout layout,
            string printerName,
            string epsCopyLabel)
        {
            var receiptParams = new ReceiptPrintParams()
            {
                PrinterLayout = layout,
                ShowStoreName = _printStoreNameOnReceipt,
                HideLineDiscounts = _hideLineDiscount,
                HideTotalDiscounts = _hideTotalDiscount,
                ShowConsolidated = _consolidateReceiptItems,
                ReceiptSortFieldEnum = (ReceiptSortFieldEnum)_receiptSortFieldEnum,
                ReceiptSortAscending = _receiptSortAscending,
                HideLoyalty = _hideLoyaltyOnReceipt,
                HideStoreCredit = _hideStoreCreditOnReceipt,
                TaxLabel = _taxLabel,
                HeaderUDF1Label = _headerUDF1Label,
                HeaderUDF2Label = _headerUDF2Label,
                ShowHeaderUdf1 = _showHeaderUDF1,
                ShowHeaderUdf2 = _showHeaderUDF2
            };
            var report = new ReceiptLetterReportV2(receiptParams);
            var txnTypeId = transactions.FirstOrDefault()?.TransactionTypeId;
            report.PageWidth = report.PageWidth + (transactions.FirstOrDefault()?.PrinterHorizontalAdjust ?? 0);
            report.Margins.Left = report.Margins.Left + (transactions.FirstOrDefault()?.PrinterHorizontalAdjust ?? 0);
            if (_hideBarcodeOnReceipt)
            {
                report.HideBarcode();
            }

            report.LoadLogo();

            //Replace Title Text
            if (transactions.Count == 1)
            {
                var tnx = transactions[0];
                if (txnTypeId == 2)
                {
                    tnx.ReceiptTitleText = "Return";
                }
                else if (txnTypeId == 1 && (tnx.ReturnItemCount == tnx.SalesItemCount && tnx.TransactionDetails.Select(i => i.Id).Distinct()?.Count() == 1))
                {
                    tnx.ReceiptTitleText = "Exchange";
                }
                else if (txnTypeId == 1 && tnx.ReturnItemCount > 0 && tnx.SalesItemCount > 0)
                {
                    //Exchange
                    tnx.ReceiptTitleText = "Exchange";
                }
            }
            report.DataSource = transactions;

            //Eps Log
            var epsLog = transactions.SelectMany(s => s.EpsResponses).ToList();
            if (epsLog?.Count > 0)
            {
                if (!string.IsNullOrWhiteSpace(epsCopyLabel))
                {
                    foreach (var epsLog1 in epsLog)
                    {
                        epsLog1.CopyLabel = epsCopyLabel;
                    }
                }
                report.LoadEpsResponses(epsLog);
            }

            if (!string.IsNullOrWhiteSpace(printerName))
            {
                var copies = 1;
                if (_alwaysPrintSecondReceipt && copies == 1)
                {
                    copies = 2;
                }
                Task.Run(() => PrinterTools.PrintReport(report, printerName, copies, this._logger, this._exCoreInfo));
            }
            else
            {
                PrinterTools.ShowPreviewDialog(report, this._logger, this._exCoreInfo);
            }
        }


        /// <summary>
        /// Pick-ticket dispatch: Letter Receipt uses the letter pick ticket and any other layout
        /// the 40-column one. With no layout, or on an error, the 40-column pick ticket is
        /// previewed. This path does no cache cleanup.
        /// </summary>
        private void ProcessPrintPickTicket(List<TransactionViewModel> transactions, bool sendToPrinter)
        {
            try
            {
                var tnx = transactions.FirstOrDefault();
                if (tnx.PrinterLayout != null && !tnx.PrinterLayout.IsNullEntity)
                {
                    var printerName = sendToPrinter ? tnx.PrinterName : string.Empty;

                    if (tnx.PrinterLayout.Name == "Letter Receipt")
                    {
                        PrintPickTicketLetter(transactions, printerName);
                        return;
                    }
                    PrintPickTicket40Col(transactions, printerName);
                    return;
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex, _exCoreInfo);
            }
            PrintPickTicket40Col(transactions, string.Empty);
        }

        /// <summary>
        /// Pick tickets take only the consolidation setting and no layout or copy label, and they
        /// use the PrintReport overload without a copy count.
        /// </summary>
        private void PrintPickTicket40Col(List<TransactionViewModel> transactions, string printerName)
        {
            var report = new ReceiptPickTicketReport(this._consolidateReceiptItems);
            report.DataSource = transactions;
            if (!string.IsNullOrWhiteSpace(printerName))
            {
                Task.Run(() => PrinterTools.PrintReport(report, printerName, this._logger, this._exCoreInfo));
            }
            else
            {
                PrinterTools.ShowPreviewDialog(report, this._logger, this._exCoreInfo);
            }
        }

        private void PrintPickTicketLetter(List<TransactionViewModel> transactions, string printerName)
        {
            var report = new ReceiptPickTicketLetterReport(this._consolidateReceiptItems);
            report.DataSource = transactions;
            if (!string.IsNullOrWhiteSpace(printerName))
            {
                Task.Run(() => PrinterTools.PrintReport(report, printerName, this._logger, this._exCoreInfo));
            }
            else
            {
                PrinterTools.ShowPreviewDialog(report, this._logger, this._exCoreInfo);
            }
        }


        #region Print Web Order Methods

        /// <summary>
        /// Preview and print share ProcessPrintWebOrder; preview only clears the printer name.
        /// </summary>
        public void PreviewWebOrder(PersistenceManager manager,
            long transactionId,
            CompanyLabel companyLabel)
        {
            ProcessPrintWebOrder(manager, transactionId, companyLabel, false);
        }

        public void PrintWebOrder(PersistenceManager manager,
            long transactionId,
            CompanyLabel companyLabel)
        {
            ProcessPrintWebOrder(manager, transactionId, companyLabel, true);
        }

        /// <summary>
        /// Builds the web-order view model and chooses the letter or 40-column web-order receipt by
        /// layout name. A missing layout or an error leads to the 40-column report previewed with
        /// no layout. Only that fallback path reaches CleanupViewEntities, because the two layout
        /// branches return before it.
        /// </summary>
        private void ProcessPrintWebOrder(PersistenceManager manager,
            long transactionId,
            CompanyLabel companyLabel,
            bool sendToPrinter)
        {

            var webOrders = new List<TransactionWebOrderViewModel>();
            try
            {

                var webOrder = BuildWebOrderPrintViewModel(manager, transactionId, companyLabel);
                webOrders.Add(webOrder);
                if (webOrder.PrinterLayout != null && !webOrder.PrinterLayout.IsNullEntity)
                {
                    var printerName = sendToPrinter ? webOrder.PrinterName : string.Empty;

                    if (webOrder.PrinterLayout.Name == "Letter Receipt")
                    {
                        PrintWebOrderLetterReceipt(webOrders, webOrder.PrinterLayout, printerName);
                        return;
                    }
                    else
                    {
                        PrintWebOrder40ColReceipt(webOrders, webOrder.PrinterLayout, printerName);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex, _exCoreInfo);
            }
            PrintWebOrder40ColReceipt(webOrders, null, string.Empty);
            CleanupViewEntities(manager);
        }

        /// <summary>
        /// With no layout, the SKU extension display defaults to on. Shipments gathered from all
        /// web orders feed a shipping sub-report when there are any.
        /// </summary>
        private void PrintWebOrder40ColReceipt(List<TransactionWebOrderViewModel> transactions, PrinterLayout layout, string printerName = "")
        {
            var report = new WebOrder40ColReceiptReport(this._consolidateReceiptItems);
            report.LoadLogo();
            foreach (var webOrder in transactions)
            {
                // Set on each view model before the report is bound, so the report reads the
                // chosen value.
                webOrder.SetShowSkuExt(layout?.ShowSkuExt ?? true);
            }
            report.DataSource = transactions;
            var shippingDetails = transactions.SelectMany(x => x.ShippingDetails).ToList();
            if (shippingDetails.Count > 0)
            {
                report.LoadShippingDetailReport(shippingDetails);
            }
            if (!string.IsNullOrWhiteSpace(printerName))
            {
                Task.Run(() => PrinterTools.PrintReport(report, printerName, this._logger, this._exCoreInfo));
            }
            else
            {
                PrinterTools.ShowPreviewDialog(report, this._logger, this._exCoreInfo);
            }
        }

        /// <summary>
        /// Same steps as PrintWebOrder40ColReceipt, built on the letter-size web-order report
        /// class.
        /// </summary>
        private void PrintWebOrderLetterReceipt(List<TransactionWebOrderViewModel> transactions, PrinterLayout layout, string printerName = "")
        {
            var report = new WebOrderReceiptLetterReport(this._consolidateReceiptItems);
            report.LoadLogo();
            foreach (var webOrder in transactions)
            {
                webOrder.SetShowSkuExt(layout?.ShowSkuExt ?? true);
            }
            report.DataSource = transactions;
            var shippingDetails = transactions.SelectMany(x => x.ShippingDetails).ToList();
            if (shippingDetails.Count > 0)
            {
                report.LoadShippingDetailReport(shippingDetails);
            }
            if (!string.IsNullOrWhiteSpace(printerName))
            {
                Task.Run(() => PrinterTools.PrintReport(report, printerName, this._logger, this._exCoreInfo));
            }
            else
            {
                PrinterTools.ShowPreviewDialog(report, this._logger, this._exCoreInfo);
            }
        }

        #endregion

        #region Print Web Packing Slip Methods

        /// <summary>
        /// Argument order differs from the other web-order entry points: companyLabel comes before
        /// transactionId.
        /// </summary>
        public void PreviewWebOrderPackingSlip(PersistenceManager manager, CompanyLabel companyLabel, long transactionId)
        {
            ProcessPrintWebOrderPackingSlip(manager, transactionId, companyLabel, false);
        }

        public void PrintWebOrderPackingSlip(PersistenceManager manager, CompanyLabel companyLabel, long transactionId)
        {
            ProcessPrintWebOrderPackingSlip(manager, transactionId, companyLabel, true);
        }

        /// <summary>
        /// Same dispatch as ProcessPrintWebOrder but with packing-slip reports. Letter Receipt
        /// selects the letter slip, and any other layout selects the 40-column slip. A missing
        /// layout or an error previews the 40-column slip and then clears the cached print views.
        /// </summary>
        private void ProcessPrintWebOrderPackingSlip(PersistenceManager manager,
            long transactionId,
            CompanyLabel companyLabel,
            bool sendToPrinter)
        {

            var webOrders = new List<TransactionWebOrderViewModel>();
            try
            {

                var webOrder = BuildWebOrderPrintViewModel(manager, transactionId, companyLabel);
                webOrders.Add(webOrder);
                if (webOrder.PrinterLayout != null && !webOrder.PrinterLayout.IsNullEntity)
                {
                    var printerName = sendToPrinter ? webOrder.PrinterName : string.Empty;

                    if (webOrder.PrinterLayout.Name == "Letter Receipt")
                    {
                        PrintWebOrderLetterPackingSlip(webOrders, webOrder.PrinterLayout, printerName);
                        return;
                    }
                    else
                    {
                        PrintWebOrder40ColPackingSlip(webOrders, webOrder.PrinterLayout, printerName);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex, _exCoreInfo);
            }
            PrintWebOrder40ColPackingSlip(webOrders, null, string.Empty);
            CleanupViewEntities(manager);
        }

        /// <summary>
        /// Packing slips load no logo and no shipping sub-report, unlike the web-order receipts;
        /// the SKU extension flag still defaults to on without a layout.
        /// </summary>
        private void PrintWebOrder40ColPackingSlip(List<TransactionWebOrderViewModel> transactions, PrinterLayout layout, string printerName = "")
        {
            var report = new WebOrder40ColPackingSlip(this._consolidateReceiptItems);
            foreach (var webOrder in transactions)
            {
                webOrder.SetShowSkuExt(layout?.ShowSkuExt ?? true);
            }
            report.DataSource = transactions;
            if (!string.IsNullOrWhiteSpace(printerName))
            {
                Task.Run(() => PrinterTools.PrintReport(report, printerName, this._logger, this._exCoreInfo));
            }
            else
            {
                PrinterTools.ShowPreviewDialog(report, this._logger, this._exCoreInfo);
            }
        }

        /// <summary>
        /// Letter-size packing slip; apart from the report class, the steps match the 40-column
        /// slip.
        /// </summary>
        private void PrintWebOrderLetterPackingSlip(List<TransactionWebOrderViewModel> transactions, PrinterLayout layout, string printerName = "")
        {
            var report = new WebOrderPackingSlip(this._consolidateReceiptItems, false);
            foreach (var webOrder in transactions)
            {
                webOrder.SetShowSkuExt(layout?.ShowSkuExt ?? true);
            }
            report.DataSource = transactions;
            if (!string.IsNullOrWhiteSpace(printerName))
            {
                Task.Run(() => PrinterTools.PrintReport(report, printerName, this._logger, this._exCoreInfo));
            }
            else
            {
                PrinterTools.ShowPreviewDialog(report, this._logger, this._exCoreInfo);
            }
        }

        #endregion

        #region Print Web Pick Ticket Methods

        /// <summary>
        /// Preview and print share ProcessPrintWebOrderPickTicket; preview only clears the printer
        /// name.
        /// </summary>
        public void PreviewWebOrderPickTicket(PersistenceManager manager,
            long transactionId,
            CompanyLabel companyLabel)
        {
            ProcessPrintWebOrderPickTicket(manager, transactionId, companyLabel, false);
        }

        public void PrintWebOrderPickTicket(PersistenceManager manager,
            long transactionId,
            CompanyLabel companyLabel)
        {
            ProcessPrintWebOrderPickTicket(manager, transactionId, companyLabel, true);
        }

        /// <summary>
        /// Same dispatch as ProcessPrintWebOrder but with web pick-ticket reports. A missing layout
        /// or an error previews the 40-column pick ticket and then clears the cached print views.
        /// </summary>
        private void ProcessPrintWebOrderPickTicket(PersistenceManager manager,
            long transactionId,
            CompanyLabel companyLabel,
            bool sendToPrinter)
        {
            var webOrders = new List<TransactionWebOrderViewModel>();
            try
            {

                var webOrder = BuildWebOrderPrintViewModel(manager, transactionId, companyLabel);
                webOrders.Add(webOrder);
                if (webOrder.PrinterLayout != null && !webOrder.PrinterLayout.IsNullEntity)
                {
                    var printerName = sendToPrinter ? webOrder.PrinterName : string.Empty;

                    if (webOrder.PrinterLayout.Name == "Letter Receipt")
                    {
                        PrintWebOrderLetterPickTicket(webOrders, webOrder.PrinterLayout, printerName);
                        return;
                    }
                    else
                    {
                        PrintWebOrder40ColPickTicket(webOrders, webOrder.PrinterLayout, printerName);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(ex, _exCoreInfo);
            }
            PrintWebOrder40ColPickTicket(webOrders, null, string.Empty);
            CleanupViewEntities(manager);
        }

        /// <summary>
        /// Same pattern as the packing slips: the SKU extension flag is set per order, no logo is
        /// loaded, and the report is passed to one PrintReport call or a preview.
        /// </summary>
        private void PrintWebOrder40ColPickTicket(List<TransactionWebOrderViewModel> transactions, PrinterLayout layout, string printerName = "")
        {
            var report = new WebOrderPickTicketReport(this._consolidateReceiptItems);
            foreach (var webOrder in transactions)
            {
                webOrder.SetShowSkuExt(layout?.ShowSkuExt ?? true);
            }
            report.DataSource = transactions;
            if (!string.IsNullOrWhiteSpace(printerName))
            {
                Task.Run(() => PrinterTools.PrintReport(report, printerName, this._logger, this._exCoreInfo));
            }
            else
            {
                PrinterTools.ShowPreviewDialog(report, this._logger, this._exCoreInfo);
            }
        }

        /// <summary>
        /// Letter-size web pick ticket; apart from the report class, the steps match the 40-column
        /// one.
        /// </summary>
        private void PrintWebOrderLetterPickTicket(List<TransactionWebOrderViewModel> transactions, PrinterLayout layout, string printerName = "")
        {
            var report = new WebOrderPickTicketLetterReport(this._consolidateReceiptItems, false);
            foreach (var webOrder in transactions)
            {
                webOrder.SetShowSkuExt(layout?.ShowSkuExt ?? true);
            }
            report.DataSource = transactions;
            if (!string.IsNullOrWhiteSpace(printerName))
            {
                Task.Run(() => PrinterTools.PrintReport(report, printerName, this._logger, this._exCoreInfo));
            }
            else
            {
                PrinterTools.ShowPreviewDialog(report, this._logger, this._exCoreInfo);
            }
        }

        #endregion

    }
}
