/*
 * Builds the receipt and print view model of one transaction from several source shapes:
 * full-detail view rows, an entity with its own detail and tender collections, fill-status view
 * rows, or another model of the same class. Each mapping constructor copies header fields first
 * and creates empty collections. Only when loadChildren is set does it fill line items,
 * consolidated lines, tenders and card responses. The tender step derives TotalPayments and
 * AmountDue, so Total and TransactionTypeId must already be set when it runs. The read-only Print
 * and Label properties turn those fields into receipt text, returning an empty string or null when
 * a value should not print.
 */
using EntityServices.Models;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using EntityServices.Utilities;

namespace EntityServices.ViewModels
{
    public partial class TransactionViewModel:BaseViewModel
    {
        /// <summary>
        /// Maps one full-detail view row as the transaction header; detailList holds that
        /// transaction's line rows and tenderList its tenders, and both are read only when
        /// loadChildren is set.
        /// </summary>
        public TransactionViewModel(RT2_5.Models.viewTransactionFullDetail transaction, List<RT2_5.Models.viewTransactionFullDetail> detailList, List<RT2_5.Models.ReceiptTender> tenderList, String cashierUsername, PrinterLayout printerLayout, bool loadChildren = false, bool isReturn = false)
        {
            this.Id = transaction.TransactionId;
            this.IsExchange = transaction.IsExchange;
            this.ExchangeReturnTransactionId = transaction.ExchangeReturnTransactionId;
            this.InvGroupName = transaction.StoreName;
            this.Address1 = transaction.Address1;
            this.Address2 = transaction.Address2;
            this.City = transaction.City;
            this.State = transaction.State;
            this.Zip = transaction.Zip;
            this.CustomerCode = transaction.CustomerCode;
            // Starts at zero when the view has no store credit; the customer branch below assigns
            // the raw column value again.
            this.StoreCredit = transaction.StoreCredit??0;
            this.CreatedBy = transaction.Cashier ?? 0;
            // Falls back to the creator when the view has no cashier, so Cashier is not left at
            // zero just because that column is null.
            this.Cashier = transaction.Cashier==null? transaction.CreatedBy : transaction.Cashier??0;
            this.CashierUsername = cashierUsername;
            if (transaction.CustomerCode != null)
            {
                // Joins first name, last name and suffix, trims the ends and collapses the double
                // space an empty middle part leaves: "Ann", null, "Jr" gives "Ann  Jr", then "Ann
                // Jr".
                this.CustomerName = (transaction.CustomerFirstName + " " + transaction.CustomerLastName +" "+transaction.CustomerSuffix).Trim().Replace("  "," ");
                this.CustomerEmail = transaction.CustomerEmail;
                this.CustomerPhone = transaction.CustomerPhone;
                this.CustomerId = transaction.CustomerId;
                // These labels are set only for a transaction with a customer code; otherwise they
                // stay unset and CustomerReceiptPrintInfo prints nothing.
                this.CustomerLabel = "Customer:";
                this.CustomerIdLabel = "CustomerId:";
                this.StoreCreditLabel = "Store Credit:";
                this.StoreCredit =  transaction.StoreCredit;
            }
            this.InvGroupId = transaction.InvGroupId;
            this.IsVoided = transaction.IsVoided;
            this.VoidedBy = transaction.VoidedBy;
            this.VoidedDate = transaction.VoidedDate;
            this.VoidedReason = transaction.VoidedReason;
            this.WorkstationId = transaction.WorkstationId;
            this.TransactionStatus = transaction.TransactionStatus;
            // A voided transaction gets "Voided " in front of its type text, so the receipt header
            // shows the void without a separate field.
            this.TransactionType = (this.IsVoided == true) ? "Voided " +transaction.TransactionType : transaction.TransactionType;
            this.TransactionTypeId = transaction.TransactionTypeId;
            this.TransactionNumber = transaction.TransactionNumber;
            this.TotalDiscounts = transaction.TotalDiscounts;
            this.Total = transaction.TransactionTotal;
            this.Taxes = transaction.TransactionTaxes;
            this.Subtotal = transaction.TransactionSubTotal;
            this.StartDate = transaction.StartDate;
            this.LockedByEmployeeId = transaction.LockedByEmployeeId;
            this.LockedTimestamp = transaction.LockedTimestamp;
            this.LoyaltyId = transaction.LoyaltyId;
            this.CompanyCode = transaction.CompanyCode;
            this.CompanyName = transaction.CompanyName;
            this.EndDate = transaction.EndDate;
            this.WorkstationName = transaction.WorkstationName;
            // Collections are created before the loadChildren branch, so they are empty rather
            // than null when children are not loaded; the steps below and the print properties
            // rely on them existing.
            TransactionDetails = new ObservableCollection<TransactionDetailViewModel>();
            TransactionDetailsConsolidated = new ObservableCollection<TransactionDetailViewModel>();
            ReceiptTenders = new ObservableCollection<ReceiptTenderViewModel>();
            VoidedTenders = new ObservableCollection<ReceiptTenderViewModel>();
            EpsResponses = new ObservableCollection<CardResponseBase>();
            ShippingDetails = new ObservableCollection<TransactionShippingDetailViewModel>();
            // Overwrites the cashier-based value set above, so CreatedBy ends up as the creator
            // column, while the cashier fallback only feeds Cashier.
            this.CreatedBy = transaction.CreatedBy;
            this.CreatedByUsername = "";
            this.EmployeeId = transaction.EmployeeId;
            this.EmployeeUsername = transaction.EmployeeUsername;
            this.Notes1 = transaction.Notes1;
            this.Notes2 = transaction.Notes2;
            this.Notes3 = transaction.Notes3;
            this.Notes4 = transaction.Notes4;
            this.NotesLong = transaction.NotesLong;
            this.CustomerCompanyId = transaction.CustomerCompanyId;
            this.CustomerCompany = transaction.CustomerCompany;
            this.IsRepresentitive = transaction.IsCompanyRepresentitive;
            this.IsCompanyOwner = transaction.IsCompanyOwner;
            // A zero or negative shipping charge becomes null, which also blanks
            // ShippingChargeLabel.
            this.ShippingCharge = transaction.ShippingCharge > 0 ? transaction.ShippingCharge : null; ;
            this.ShippingTaxes = transaction.ShippingTaxes;
            this.ReceiptTitleText = transaction.ReceiptTitleText;
            if (!String.IsNullOrWhiteSpace(transaction.PrimaryVendors))
            {
                this.PrimaryVendors = GetVendors(transaction.PrimaryVendors);
            }
            this.RecDisplayName = transaction.RecDisplayName;
            // Formats the store phone as a US national number for the receipt header.
            this.StorePhone = PhoneNumberUtilsBase.FormatNational(transaction.StorePhone, "US");
            this.CashAdvantageAmt = transaction.CashAdvantageAmt;
            this.DueDate = transaction.DueDate;
            // load details
            if (loadChildren)
            {
                // load line items
                foreach (var detail in detailList.ToList())
                {
                    TransactionDetails.Add(new TransactionDetailViewModel(detail, printerLayout, false));
                }

                // Rows merge only when all eight fields match, so a returned, special-order,
                // picked-up or differently noted row of the same product at the same price stays
                // on its own consolidated line.
                var consolidatedDetails = detailList.GroupBy(x => new { x.ProductId, x.FlashBarcode, x.UnitPrice, x.IsReturned, x.LineItemCustomerCode, x.DetailNotes, x.IsSpecialOrder, x.PickedUp }).ToList();

                foreach (var detail in consolidatedDetails)
                {
                    // Each row counts Quantity plus UOMQty; rows with (1, 0) and (2, 0) give a
                    // merged quantity of 3.
                    var qty = detail.Sum(x => x.Quantity + x.UOMQty);

                    var first = detail.FirstOrDefault();
                    // The first row of the group supplies every other field of the merged line;
                    // LoadSerialNumbers then receives all rows of the group.
                    var tDetail = new TransactionDetailViewModel( first, printerLayout, false);
                    tDetail.Quantity = qty;
                    tDetail.LoadSerialNumbers(detail.ToList());

                    TransactionDetailsConsolidated.Add(tDetail);

                }
            
                // load receipt tenders
                foreach (var item in tenderList)
                {
                    // A tender id already added is skipped, so duplicate tender rows for the same
                    // id appear and count in the totals once.
                    var addTenders = ReceiptTenders.Where(w => w.Id.Equals(item.Id));
                    if (addTenders == null || !addTenders.Any())
                    {
                        ReceiptTenderViewModel t = new ReceiptTenderViewModel(item);
                        // For transaction type id 1, a negative tender is shown as change due, for
                        // example a CASH tender of -10.00 prints as "CASH Change Due".
                        if (transaction.TransactionTypeId.Equals(1L) && t.Amount < 0)
                        {
                            t.TenderType += " Change Due";
                        }
                        ReceiptTenders.Add(t);
                        // Only credit tenders that are not refunded and already carry charges get
                        // a card response here, built from their first charge; the chargeList
                        // constructor handles those that arrive without charges.
                        if ((item.TenderType.Equals("CREDIT CARD") || item.TenderType.Equals("CREDIT/DEBIT")) && item.ReceiptCharges != null && item.ReceiptCharges.Count > 0 && !item.IsRefunded )
                        {
                            this.EpsResponses.Add(new CardResponseBase(item, item.ReceiptCharges[0]));
                        }
                    }
                }

                // set totals
                TotalPayments = ReceiptTenders.Sum(x => (decimal?)x.Amount) ?? 0;
                // Payments include negative change-due tenders, and the nullable sum turns an
                // empty list into 0. A 50.00 total paid with 60.00 cash and -10.00 change gives
                // TotalPayments 50.00 and AmountDue 0.
                AmountDue = this.Total - TotalPayments;
            }
            // Header user fields are set whether or not children are loaded.
            this.HeaderUDF1 = transaction.HeaderUdf1;
            this.HeaderUDF2 = transaction.HeaderUdf2;
        }
            public bool IsExchange { get; set; }
        public long? ExchangeReturnTransactionId { get; set; }
        public long CreatedBy { get; set; }
        public string CreatedByUsername { get; set; }
        public long Cashier { get; set; }
        public long? LockedByEmployeeId { get; set; }
        public DateTime? LockedTimestamp { get; set; }
        public long? LoyaltyId { get; set; }
        public string CompanyName { get; set; }
        public long EmployeeId { get; set; }
        public string EmployeeUsername { get; set; }
        public long? CustomerCompanyId { get; set; }
        public bool IsRepresentitive { get; set; }
        public bool IsCompanyOwner { get; set; }
        public decimal? ShippingCharge { get; set; }
        public decimal ShippingTaxes { get; set; }
        public string ReceiptTitleText { get; set; }
        /// <summary>
        /// Every constructor here replaces this initializer: the mapping ones assign new
        /// collections, and the copying one takes the source's value.
        /// </summary>
        public ObservableCollection<TransactionShippingDetailViewModel> ShippingDetails { get; set; } = new ObservableCollection<TransactionShippingDetailViewModel>();
        /// <summary>
        /// None of the mapping constructors set these print settings, label values or the trailer,
        /// so they stay at their defaults until assigned; the copying constructor carries them
        /// over.
        /// </summary>
        public bool ShowArBalanceOnReceipt { get; set; }
        public bool HideTotalDiscounts { get; set; }
        public bool PrintUsernameOnReceipt { get; set; }
        public string PrinterName { get; set; }
        public int PrinterHorizontalAdjust { get; set; }
        public string Notes1LabelValue { get; set; }
        public string Notes2LabelValue { get; set; }
        public string Notes3LabelValue { get; set; }
        public string Notes4LabelValue { get; set; }
        public string NotesLongLabelValue { get; set; }
        public string HeaderUDF1Label { get; set; }
        public string HeaderUDF2Label { get; set; }
        public string DocTrailer { get; set; }

        /// <summary>
        /// Printed values of the receipt layouts. A note's label is the company's label for it,
        /// shown only when the note has text; the cashier prints only when the company prints
        /// user names, the AR balance only when the store shows it, and discounts only when they
        /// are not hidden.
        /// </summary>
        public string Notes1Label => string.IsNullOrWhiteSpace(Notes1) ? string.Empty : Notes1LabelValue;
        public string Notes2Label => string.IsNullOrWhiteSpace(Notes2) ? string.Empty : Notes2LabelValue;
        public string Notes3Label => string.IsNullOrWhiteSpace(Notes3) ? string.Empty : Notes3LabelValue;
        public string Notes4Label => string.IsNullOrWhiteSpace(Notes4) ? string.Empty : Notes4LabelValue;
        public string NotesLongLabel => string.IsNullOrWhiteSpace(NotesLong) ? string.Empty : NotesLongLabelValue;
        public string CashierUsername_Print => PrintUsernameOnReceipt ? CashierUsername : string.Empty;
        /// <summary>
        /// "g" is the current culture's short date followed by short time.
        /// </summary>
        public string StartDatePrint => StartDate.ToString("g");
        public string EndDatePrint => EndDate?.ToString("g") ?? string.Empty;
        /// <summary>
        /// The due date prints as a short date with no time part.
        /// </summary>
        public string DueDatePrint => DueDate?.ToShortDateString() ?? string.Empty;
        public decimal? ARBalancePrint => ShowArBalanceOnReceipt ? ARBalance : null;
        /// <summary>
        /// Zero or negative loyalty prints nothing, and LoyaltyEarnedLabel follows it.
        /// </summary>
        public int? LoyaltyEarnedPrint => LoyaltyEarned > 0 ? LoyaltyEarned : (int?)null;
        public decimal? TotalDiscountsPrint => HideTotalDiscounts ? (decimal?)null : TotalDiscounts;
        public decimal AmountDuePrint => AmountDue;
        public decimal TaxesStandard => Taxes;
        public string TotalLabel => "Total:";
        public string TotalPaymentsLabel => "Total Payments:";
        /// <summary>
        /// Follows ARBalancePrint, so the label disappears whenever the value does, whether it is
        /// hidden by the store setting or null.
        /// </summary>
        public string ARBalanceLabel => ARBalancePrint == null ? string.Empty : "AR Balance:";
        public string BillToLabel => string.IsNullOrWhiteSpace(BillToAddressInfo) ? string.Empty : "Bill To:";
        public string ShipToLabel => string.IsNullOrWhiteSpace(ShipToAddressInfo) ? string.Empty : "Ship To:";
        /// <summary>
        /// This is keyed on CustomerLabel, which the fill-status constructor never sets, so a name
        /// it maps from the view does not print here.
        /// </summary>
        public string CustomerReceiptPrintInfo => string.IsNullOrEmpty(CustomerLabel) ? string.Empty : CustomerName;
        public string CashierUsername_Label => PrintUsernameOnReceipt ? "Cashier:" : string.Empty;
        public string EndDateLabel => EndDate == null ? string.Empty : "Completed on:";
        public string DueDateLabel => DueDate == null ? string.Empty : "Due Date:";
        public string LoyaltyEarnedLabel => LoyaltyEarnedPrint == null ? string.Empty : "Loyalty Earned:";
        public string TotalDiscountsLabel => HideTotalDiscounts ? string.Empty : "Total Discounts:";
        public string ShippingChargeLabel => ShippingCharge == null ? string.Empty : "Shipping:";
        /// <summary>
        /// A zero tax hides both value and label; a nonzero amount, negative included, prints.
        /// </summary>
        public decimal? TobaccoTaxPrint => TobaccoTax != 0 ? TobaccoTax : (decimal?)null;
        public string TobaccoTaxLabel => TobaccoTax != 0 ? "Tobacco Tax:" : string.Empty;
        public decimal? SupplementalTaxPrint => SupplementalTax != 0 ? SupplementalTax : (decimal?)null;
        public string SupplementalTaxLabel => SupplementalTax != 0 ? "Supplemental Tax:" : string.Empty;
        /// <summary>
        /// The total a non-cash tender pays: the total plus the cash-advantage fee, shown only when
        /// there is a fee.
        /// </summary>
        public decimal? TotalNonCashPrint => CashAdvantageAmt != 0 ? Total + CashAdvantageAmt : (decimal?)null;
        /// <summary>
        /// Pairs with TotalNonCashPrint: with Total 100.00 and a 3.50 fee the receipt shows "Total
        /// Non-Cash:" and 103.50, and a zero fee blanks both.
        /// </summary>
        public string TotalNonCashLabel => CashAdvantageAmt != 0 ? "Total Non-Cash:" : string.Empty;
        /// <summary>
        /// Checks both the plain and consolidated lines, treating a null collection as empty, so
        /// the column header appears if any line in either list has an assigned customer.
        /// </summary>
        public string LineItemCustomerHeader => (TransactionDetails ?? new ObservableCollection<TransactionDetailViewModel>()).Concat(TransactionDetailsConsolidated ?? new ObservableCollection<TransactionDetailViewModel>())
            .Any(d => !string.IsNullOrWhiteSpace(d.LineItemCustomer)) ? "Assn. Customer" : string.Empty;
        /// <summary>
        /// The tenders the print view gives a date (the tender history), one per line.
        /// </summary>
        private List<ReceiptTenderViewModel> TenderHistory => ReceiptTenders?.Where(t => t.TenderDate.HasValue).ToList() ?? new List<ReceiptTenderViewModel>();
        /// <summary>
        /// TenderHistory is rebuilt on every read, so the header and each column filter
        /// ReceiptTenders again.
        /// </summary>
        public string PrintTenderHistory_Header => TenderHistory.Count > 0 ? "Payment History" : string.Empty;
        /// <summary>
        /// The three history columns are parallel strings, one tender per line in the same order,
        /// so placed side by side each date lines up with its type and amount. Value cannot throw,
        /// because the list keeps only dated tenders.
        /// </summary>
        public string PrintTenderHistory_Date => string.Join(Environment.NewLine, TenderHistory.Select(t => t.TenderDate.Value.ToShortDateString()));
        public string PrintTenderHistory_Type => string.Join(Environment.NewLine, TenderHistory.Select(t => t.TenderType));
        /// <summary>
        /// "C2" formats with the current culture's currency symbol and two decimals.
        /// </summary>
        public string PrintTenderHistory_Amount => string.Join(Environment.NewLine, TenderHistory.Select(t => t.Amount.ToString("C2")));
        /// <summary>
        /// Unlike the history, these columns list every tender, dated or not, including change-due
        /// lines.
        /// </summary>
        public string ReceiptTenderTypes => ReceiptTenders == null ? string.Empty : string.Join(Environment.NewLine, ReceiptTenders.Select(t => t.TenderType));
        public string ReceiptTenderAmounts => ReceiptTenders == null ? string.Empty : string.Join(Environment.NewLine, ReceiptTenders.Select(t => t.Amount.ToString("C2")));

        /// <summary>
        /// "City, State Zip" of the store.
        /// </summary>
        public string CityStateZip => City + ", " + State + " " + Zip;

        /// <summary>
        /// Lines with a negative quantity (returned) and with a positive quantity (sold).
        /// </summary>
        public int ReturnItemCount => TransactionDetails?.Count(d => d.Quantity < 0) ?? 0;
        /// <summary>
        /// Zero-quantity lines count as neither, and only the unconsolidated lines are counted.
        /// </summary>
        public int SalesItemCount => TransactionDetails?.Count(d => d.Quantity > 0) ?? 0;

        /// <summary>
        /// Copies every property of the given receipt model; the line items are the given details.
        /// Collections are copied into new collections, so changing one model's lists leaves the
        /// other's alone.
        /// </summary>
        public TransactionViewModel(TransactionViewModel transaction, List<TransactionDetailViewModel> details)
        {
            // Only public read-write, non-indexed properties are copied; the computed arrow
            // properties are skipped and recompute from the copied fields.
            foreach (var property in typeof(TransactionViewModel).GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                var value = property.GetValue(transaction);
                // Strings are enumerable and are excluded here, and a null value is not
                // IEnumerable, so it copies as null. Any other collection is rebuilt by passing
                // the source to a constructor of the property's own type, which copies references,
                // so both models share the element objects.
                if (value is System.Collections.IEnumerable items && !(value is string))
                    value = Activator.CreateInstance(property.PropertyType, items);
                property.SetValue(this, value);
            }
            // This runs after the loop, so it replaces the copied line items; a null list yields
            // none.
            TransactionDetails = new ObservableCollection<TransactionDetailViewModel>(details ?? new List<TransactionDetailViewModel>());
        }

        /// <summary>
        /// Loads the transaction's own lines and tenders when loadChildren is set.
        /// </summary>
        public TransactionViewModel(Transaction transaction, PrinterLayout printerLayout, bool showConsolidated = false, bool loadChildren = false, bool hideLineDiscount = false)
            : this(transaction, loadChildren ? transaction.TransactionDetails.ToList() : new List<TransactionDetail>(), loadChildren ? transaction.ReceiptTenders.ToList() : new List<ReceiptTender>(),
                  showConsolidated, printerLayout, loadChildren, hideLineDiscount)
        {
        }

        /// <summary>
        /// Maps the entity's header and, when loadChildren is set, its lines and tenders. It copies
        /// fewer header fields than the full-detail view does, so store address, customer fields
        /// and customer labels stay unset.
        /// </summary>
        public TransactionViewModel(Transaction transaction, List<TransactionDetail> transactionDetails, List<ReceiptTender> receiptTenders, bool showConsolidated, PrinterLayout printerLayout, bool loadChildren = false, bool hideLineDiscount = false)
        {
            Id = transaction.Id;
            PrinterLayout = printerLayout;
            TransactionNumber = transaction.TransactionNumber;
            CompanyCode = transaction.CompanyCode;
            InvGroupId = transaction.InvGroupId;
            WorkstationId = transaction.WorkstationId;
            CustomerCode = transaction.CustomerCode;
            TransactionTypeId = transaction.TransactionTypeId;
            TransactionStatus = transaction.TransactionStatus;
            IsVoided = transaction.IsVoided;
            StartDate = transaction.StartDate;
            EndDate = transaction.EndDate;
            Subtotal = transaction.SubTotal;
            Taxes = transaction.Taxes;
            Total = transaction.Total;
            TotalDiscounts = transaction.TotalDiscounts;
            Notes1 = transaction.Notes1;
            Notes2 = transaction.Notes2;
            Notes3 = transaction.Notes3;
            Notes4 = transaction.Notes4;
            NotesLong = transaction.NotesLong;
            // The collections must exist before the detail loop and LoadTenders add to them.
            InitCollections();
            if (loadChildren)
            {
                foreach (var detail in transactionDetails)
                    TransactionDetails.Add(new TransactionDetailViewModel(detail, printerLayout, hideLineDiscount));
                // Consolidate reads TransactionDetails, so it must follow the loop.
                if (showConsolidated)
                    Consolidate();
                // Total and TransactionTypeId are already set above, and LoadTenders needs them
                // for change-due labels and AmountDue.
                LoadTenders(receiptTenders);
            }
        }

        /// <summary>
        /// Runs the tender overload with an empty tender list, so with loadChildren set there are
        /// no tenders, TotalPayments is 0 and AmountDue equals Total.
        /// </summary>
        public TransactionViewModel(viewTransactionFullDetail transaction, List<viewTransactionFullDetail> detailList, string cashierUsername, PrinterLayout printerLayout, bool loadChildren = false, bool isReturn = false)
            : this(transaction, detailList, new List<ReceiptTender>(), cashierUsername, printerLayout, loadChildren, isReturn)
        {
        }

        /// <summary>
        /// A credit tender whose own charges are not loaded takes its first charge from chargeList.
        /// </summary>
        public TransactionViewModel(viewTransactionFullDetail transaction, List<viewTransactionFullDetail> detailList, List<ReceiptTender> tenderList, List<ReceiptCharge> chargeList, string cashierUsername, PrinterLayout printerLayout, bool loadChildren = false, bool isReturn = false)
            : this(transaction, detailList, tenderList, cashierUsername, printerLayout, loadChildren, isReturn)
        {
            // The chained constructor has already filled ReceiptTenders and EpsResponses; this
            // step only adds what that constructor passed over.
            if (loadChildren && chargeList != null)
            {
                // Selects exactly the unrefunded credit tenders that the chained constructor
                // skipped for lacking charges.
                foreach (var tender in tenderList.Where(t => (t.TenderType.Equals("CREDIT CARD") || t.TenderType.Equals("CREDIT/DEBIT")) && !t.IsRefunded
                    && (t.ReceiptCharges == null || t.ReceiptCharges.Count == 0)))
                {
                    // Takes the first charge carrying this tender's id; a tender with no match
                    // gets no card response.
                    var charge = chargeList.FirstOrDefault(c => c.ReceiptTenderId == tender.Id);
                    if (charge != null)
                        EpsResponses.Add(new CardResponseBase(tender, charge));
                }
            }
        }

        /// <summary>
        /// Maps a fill-status row with fewer header fields (no totals, void state or notes). When
        /// loadChildren is set it always builds consolidated lines; tenders come only from the
        /// longer overload.
        /// </summary>
        public TransactionViewModel(viewTransactionFillStatus transaction, List<viewTransactionFillStatus> detailList, string cashierUsername, PrinterLayout printerLayout, bool loadChildren = false, bool isReturn = false, bool hideLineDiscount = false)
        {
            Id = transaction.TransactionId;
            PrinterLayout = printerLayout;
            TransactionNumber = transaction.TransactionNumber;
            CompanyCode = transaction.CompanyCode;
            InvGroupId = transaction.InvGroupId;
            InvGroupName = transaction.StoreName;
            TransactionStatus = transaction.TransactionStatus;
            TransactionTypeId = transaction.TransactionTypeId;
            StartDate = transaction.StartDate;
            EndDate = transaction.EndDate;
            CustomerCode = transaction.CustomerCode;
            CustomerName = transaction.CustomerName;
            CashierUsername = cashierUsername;
            InitCollections();
            if (loadChildren)
            {
                foreach (var detail in detailList)
                    TransactionDetails.Add(new TransactionDetailViewModel(detail, printerLayout, hideLineDiscount));
                // Consolidation is unconditional here, unlike the showConsolidated switch of the
                // entity constructor.
                Consolidate();
            }
        }

        public TransactionViewModel(viewTransactionFillStatus transaction, List<viewTransactionFillStatus> detailList, List<ReceiptTender> tenderList, List<viewTransactionShippingDetail> shippingDetails, string cashierUsername, PrinterLayout printerLayout = null, bool loadChildren = false, bool isReturn = false, bool hideLineDiscount = false)
            : this(transaction, detailList, cashierUsername, printerLayout, loadChildren, isReturn, hideLineDiscount)
        {
            // The chained constructor ran first, so lines and consolidated lines already exist
            // when the tenders load.
            if (loadChildren)
            {
                // LoadTenders derives TotalPayments and AmountDue from the tenders given here.
                LoadTenders(tenderList);
                // A null shipping list adds nothing.
                foreach (var shippingDetail in shippingDetails ?? new List<viewTransactionShippingDetail>())
                    ShippingDetails.Add(new TransactionShippingDetailViewModel(shippingDetail));
            }
        }

        /// <summary>
        /// Replaces every collection, including the ShippingDetails initializer, with an empty one.
        /// </summary>
        private void InitCollections()
        {
            TransactionDetails = new ObservableCollection<TransactionDetailViewModel>();
            TransactionDetailsConsolidated = new ObservableCollection<TransactionDetailViewModel>();
            ReceiptTenders = new ObservableCollection<ReceiptTenderViewModel>();
            VoidedTenders = new ObservableCollection<ReceiptTenderViewModel>();
            EpsResponses = new ObservableCollection<CardResponseBase>();
            ShippingDetails = new ObservableCollection<TransactionShippingDetailViewModel>();
        }

        /// <summary>
        /// Lines of the same product at the same price become one consolidated line with the summed
        /// quantity.
        /// </summary>
        private void Consolidate()
        {
            // Only product and unit price form the key, which is coarser than the eight-field key
            // of the full-detail constructor. Groups keep first-appearance order, so each
            // consolidated line sits where its first line did.
            foreach (var group in TransactionDetails.GroupBy(d => new { d.ProductId, d.UnitPrice }))
            {
                // The first line's Copy() supplies the fields, and the summed quantity is written
                // onto that copy; lines of 2 and 3 at 1.99 become one line of 5 at 1.99.
                var line = group.First().Copy();
                line.Quantity = group.Sum(d => d.Quantity);
                TransactionDetailsConsolidated.Add(line);
            }
        }

        /// <summary>
        /// Adds each tender id once, labels negative tenders of a sale as change due, and sets the
        /// payment total and the amount due.
        /// </summary>
        private void LoadTenders(List<ReceiptTender> tenderList)
        {
            // A null list loads no tenders but still sets the totals below.
            foreach (var item in tenderList ?? new List<ReceiptTender>())
            {
                // Checks against tenders already added, including earlier ones from this same
                // list, so a repeated id is added once.
                if (ReceiptTenders.Any(w => w.Id.Equals(item.Id)))
                    continue;
                var t = new ReceiptTenderViewModel(item);
                // Uses the same change-due rule as the full-detail constructor: type id 1 and a
                // negative amount.
                if (TransactionTypeId.Equals(1L) && t.Amount < 0)
                    t.TenderType += " Change Due";
                ReceiptTenders.Add(t);
                if ((item.TenderType.Equals("CREDIT CARD") || item.TenderType.Equals("CREDIT/DEBIT")) && item.ReceiptCharges != null && item.ReceiptCharges.Count > 0 && !item.IsRefunded)
                    EpsResponses.Add(new CardResponseBase(item, item.ReceiptCharges[0]));
            }
            // Sums the amounts of all loaded tenders; with none the sum is 0, so AmountDue equals
            // Total.
            TotalPayments = ReceiptTenders.Sum(x => x.Amount);
            AmountDue = Total - TotalPayments;
        }
    }
}
