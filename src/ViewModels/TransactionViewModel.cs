/*
 * Builds a printable receipt model from one receipt header row, its detail rows and its tender
 * rows. The constructor first copies the header fields and composes the bill-to and ship-to text
 * blocks. It then fills either TransactionDetails, with one entry per row, or
 * TransactionDetailsConsolidated, with grouped rows and summed quantities, depending on
 * showConsolidated. Last, it builds the tender list without duplicate Ids, collects card entries
 * and derives the payment totals. GetVendors separately turns a JSON vendor list into a
 * comma-separated string.
 */
using EntityServices.Models;
using EntityServices.Utilities;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace EntityServices.ViewModels
{
    public partial class TransactionViewModel : BaseViewModel
    {
        public long Id { get; set; }
        public string InvGroupName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public long? CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string CustomerEmail { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerId { get; set; }
        public string CustomerCompany { get; set; }
        public string CustomerLabel { get; set; }
        public string CustomerIdLabel { get; set; }
        public long InvGroupId { get; set; }
        public bool IsVoided { get; set; }
        public long? VoidedBy { get; set; }
        public DateTime? VoidedDate { get; set; }
        public string VoidedReason { get; set; }
        public long WorkstationId { get; set; }
        public string TransactionStatus { get; set; }
        public string TransactionType { get; set; }
        public long TransactionTypeId { get; set; }
        public string TransactionNumber { get; set; }
        public decimal TotalDiscounts { get; set; }
        public decimal Total { get; set; }
        public decimal Taxes { get; set; }
        public decimal Subtotal { get; set; }
        public DateTime StartDate { get; set; }
        public long CompanyCode { get; set; }
        public DateTime? EndDate { get; set; }
        public string WorkstationName { get; set; }
        public decimal TotalPayments { get; set; }
        /// <summary>
        /// Set by the constructor from Total plus CashAdvantageAmt minus TotalPayments, so a
        /// negative value means more was tendered than owed.
        /// </summary>
        public decimal AmountDue { get; set; }
        public string PrimaryVendors { get; set; }
        public string RecDisplayName { get; set; }
        public string CustomerAddress1 { get; set; }
        public string CustomerAddress2 { get; set; }
        public string CustomerCity { get; set; }
        public string CustomerState { get; set; }
        public string CustomerZip { get; set; }
        public string StorePhone { get; set; }
        /// <summary>
        /// The same layout object is handed to every TransactionDetailViewModel the constructor
        /// creates.
        /// </summary>
        public PrinterLayout PrinterLayout { get; set; }
        /// <summary>
        /// Only one of these two collections is filled, chosen by showConsolidated; the other is
        /// created but stays empty.
        /// </summary>
        public ObservableCollection<TransactionDetailViewModel> TransactionDetails { get; set; }
        public ObservableCollection<TransactionDetailViewModel> TransactionDetailsConsolidated { get; set; }
        public ObservableCollection<ReceiptTenderViewModel> ReceiptTenders { get; set; }
        /// <summary>
        /// Holds one entry per tender whose TenderType is exactly "CREDIT CARD" or "CREDIT/DEBIT".
        /// </summary>
        public ObservableCollection<CardResponseBase> EpsResponses { get; set; }
        /// <summary>
        /// The constructor creates this collection empty and adds nothing to it.
        /// </summary>
        public ObservableCollection<ReceiptTenderViewModel> VoidedTenders { get; set; }
        public string Notes1 { get; set; }
        public string Notes2 { get; set; }
        public string Notes3 { get; set; }
        public string Notes4 { get; set; }
        public string NotesLong { get; set; }
        public string BillToAddressInfo { get; set; }
        public string ShipToAddressInfo { get; set; }
        public decimal? StoreCredit { get; set; }
        public string StoreCreditLabel { get; set; }
        public string CashierUsername { get; set; }
        public string CustomerNotes { get; set; }
        public string CustomerBillingTerms { get; set; }
        /// <summary>
        /// The header value is copied first, but the constructor later replaces it with the sum
        /// over ReceiptTenders.
        /// </summary>
        public decimal CashAdvantageAmt { get; set; }
        public decimal? ARBalance { get; set; }
        public DateTime? DueDate { get; set; }
        public int LoyaltyEarned { get; set; }
        public string HeaderUDF1 { get; set; }
        public string HeaderUDF2 { get; set; }
        public decimal TobaccoTax { get; set; }
        public decimal SupplementalTax { get; set; }

        /// <summary>
        /// Either list argument is enumerated directly with ToList in a foreach, so callers pass
        /// lists, which may be empty; showConsolidated picks the detail layout and hideLineDiscount
        /// is passed through to each detail view model.
        /// </summary>
        public TransactionViewModel(viewPrintReceipt transaction, List<viewPrintReceiptDetail> transactionDetails, List<viewPrintReceiptTender> receiptTenders, PrinterLayout printerLayout, CompanyLabel companyLabel
            , bool showConsolidated = false, bool hideLineDiscount = false)
        {
            Id = transaction.Id;
            PrinterLayout = printerLayout;
            TransactionNumber = transaction.TransactionNumber;
            CompanyCode = transaction.CompanyCode;
            InvGroupId = transaction.InvGroupId;
            InvGroupName = transaction.StoreName;
            WorkstationId = transaction.WorkstationId;
            WorkstationName = transaction.WorkstationName;
            Address1 = transaction.Address1;
            Address2 = transaction.Address2;
            City = transaction.City;
            State = transaction.State;
            Zip = transaction.Zip;
            RecDisplayName = transaction.RecDisplayName;
            // The raw store phone goes through the national-format helper, so the stored value may
            // differ from the header text.
            StorePhone = PhoneNumberUtilsBase.FormatNational(transaction.StorePhone);
            // A lifted comparison on a null StoreCredit or CustomerCode is false, so a missing
            // value gives an empty label, just as zero or a negative value does.
            StoreCreditLabel = transaction.StoreCredit > 0 ? "Store Credit:" : string.Empty;
            CustomerLabel = transaction.CustomerCode > 0 ? "Customer:" : string.Empty;
            CustomerIdLabel = transaction.CustomerCode > 0 ? "CustomerId:" : string.Empty;
            CustomerCode = transaction.CustomerCode;
            // Concatenation treats null as empty, so with no first or last name this is a single
            // space rather than null.
            CustomerName = transaction.CustomerFirstName + " " + transaction.CustomerLastName;
            CustomerEmail = transaction.CustomerEmail;
            CustomerPhone = transaction.CustomerPhone;
            CustomerId = transaction.CustomerId;
            CustomerAddress1 = transaction.CustomerAddress1;
            CustomerAddress2 = transaction.CustomerAddress2;
            CustomerCity = transaction.CustomerCity;
            CustomerState = transaction.CustomerState;
            CustomerZip = transaction.CustomerZip;
            CustomerCompany = transaction.CustomerCompany;
            CustomerNotes = transaction.CustomerNotes;
            StoreCredit = transaction.StoreCredit;
            ARBalance = transaction.ARBalance;
            CustomerBillingTerms = transaction.CustomerBillingTerms;

            // Each bill-to part is added with a leading newline, and the city line is added when
            // any one of city, state or zip is present; a missing piece still leaves its
            // separators, such as a trailing comma and space when only the city is set.
            var billToAddressInfo = string.Empty;
            if (!string.IsNullOrWhiteSpace(transaction.BillToAddress1))
            {
                billToAddressInfo += System.Environment.NewLine + transaction.BillToAddress1;
            }
            if (!string.IsNullOrWhiteSpace(transaction.BillToAddress2))
            {
                billToAddressInfo += System.Environment.NewLine + transaction.BillToAddress2;
            }
            if (!string.IsNullOrWhiteSpace(transaction.BillToCity) || !string.IsNullOrWhiteSpace(transaction.BillToState) || !string.IsNullOrWhiteSpace(transaction.BillToZip))
            {
                billToAddressInfo += System.Environment.NewLine + transaction.BillToCity + ", " + transaction.BillToState + " " + transaction.BillToZip;
            }
            // When no address part was present, BillToAddressInfo is never assigned and stays
            // null, so the block can be hidden.
            if (!string.IsNullOrWhiteSpace(billToAddressInfo))
            {
                // The block starts with the customer name, then the company if one is set, then
                // the address lines.
                var billToInfo = CustomerName;
                if (!string.IsNullOrWhiteSpace(transaction.CustomerCompany))
                {
                    billToInfo += System.Environment.NewLine + transaction.CustomerCompany;
                }
                billToInfo += System.Environment.NewLine + billToAddressInfo;
                BillToAddressInfo = billToInfo;
            }

            // Unlike bill-to, the first ship-to line has no leading newline, so the address text
            // starts directly with its first present part.
            var shipToAddressInfo = string.Empty;
            if (!string.IsNullOrWhiteSpace(transaction.ShipToAddress1))
            {
                shipToAddressInfo += transaction.ShipToAddress1;
            }
            if (!string.IsNullOrWhiteSpace(transaction.ShipToAddress2))
            {
                shipToAddressInfo += System.Environment.NewLine + transaction.ShipToAddress2;
            }
            if (!string.IsNullOrWhiteSpace(transaction.ShipToCity) || !string.IsNullOrWhiteSpace(transaction.ShipToState) || !string.IsNullOrWhiteSpace(transaction.ShipToZip))
            {
                shipToAddressInfo += System.Environment.NewLine + transaction.ShipToCity + ", " + transaction.ShipToState + " " + transaction.ShipToZip;
            }
            // As with bill-to, ShipToAddressInfo stays null when no ship-to part is present.
            if (!string.IsNullOrWhiteSpace(shipToAddressInfo))
            {
                var shipToInfo = CustomerName;
                if (!string.IsNullOrWhiteSpace(transaction.CustomerCompany))
                {
                    shipToInfo += System.Environment.NewLine + transaction.CustomerCompany;
                }
                shipToInfo += System.Environment.NewLine + shipToAddressInfo;
                ShipToAddressInfo = shipToInfo;
            }

            IsVoided = transaction.IsVoided;
            VoidedBy = transaction.VoidedBy;
            VoidedDate = transaction.VoidedDate;
            VoidedReason = transaction.VoidedReason;
            TransactionStatus = transaction.TransactionStatus;
            TransactionType = transaction.TransactionType;
            TransactionTypeId = transaction.TransactionTypeId;
            TotalDiscounts = transaction.TotalDiscounts;
            Total = transaction.Total;
            Taxes = transaction.Taxes;
            TobaccoTax = transaction.TobaccoTax;
            SupplementalTax = transaction.SupplementalTax;
            Subtotal = transaction.Subtotal;
            CashAdvantageAmt = transaction.CashAdvantageAmt;
            StartDate = transaction.StartDate;
            EndDate = transaction.EndDate;
            DueDate = transaction.DueDate;
            PrimaryVendors = transaction.PrimaryVendors;
            Notes1 = transaction.Notes1;
            Notes2 = transaction.Notes2;
            Notes3 = transaction.Notes3;
            Notes4 = transaction.Notes4;
            NotesLong = transaction.NotesLong;
            CashierUsername = transaction.CashierUsername;
            // A null loyalty value becomes 0.
            LoyaltyEarned = transaction.LoyaltyEarned.GetValueOrDefault();
            HeaderUDF1 = transaction.HeaderUdf1;
            HeaderUDF2 = transaction.HeaderUdf2;
            TransactionDetails = new ObservableCollection<TransactionDetailViewModel>();
            TransactionDetailsConsolidated = new ObservableCollection<TransactionDetailViewModel>();

            // In consolidated mode, detail rows are grouped so repeated lines print once with a
            // combined quantity.
            if (showConsolidated)
            {
                // Flash rows are grouped by barcode and unit price. Other rows are split by the
                // sign of Quantity plus UOMQty and grouped on the listed fields. A row whose net
                // quantity is exactly zero falls into neither split and does not appear in the
                // consolidated list.
                var flashConsolidate = transactionDetails?.Where(i => i.IsFlashItem).GroupBy(x => new { x.FlashBarcode, x.UnitPrice })
                    .ToList();
                // Consolidate all LayAway deposits
                var layAwayDepositItem = transactionDetails?.Where(i => !i.IsFlashItem && ((decimal)i.Quantity + i.UOMQty) > 0)
                    .GroupBy(x => new { x.ProductId, x.FlashBarcode, x.TotalLineItemPrice, x.LineItemCustomerCode, x.IsSpecialOrder, x.PickedUp, x.Notes, x.SerialNumber, x.WorkOrderNum }).ToList();
                // Consolidate all LayAway withdrawals
                var layAwayWithdrawItem = transactionDetails?.Where(i => !i.IsFlashItem && ((decimal)i.Quantity + i.UOMQty) < 0)
                    .GroupBy(x => new { x.ProductId, x.FlashBarcode, x.TotalLineItemPrice, x.LineItemCustomerCode, x.IsSpecialOrder, x.PickedUp, x.Notes, x.SerialNumber, x.WorkOrderNum }).ToList();

                // Each group becomes one detail view model built from its first row, with Quantity
                // replaced by the group sum; for rows with Quantity 2 and 3 and UOMQty 0, the
                // printed quantity is 5.
                foreach (var item in layAwayDepositItem)
                {
                    // Sum the quantity
                    var qty = item.Sum(x => (decimal)x.Quantity + x.UOMQty);
                    var firstItem = item.FirstOrDefault();

                    var vm = new TransactionDetailViewModel(firstItem, InvGroupName, printerLayout, companyLabel, hideLineDiscount)
                    { Quantity = qty };
                    // Serial numbers are gathered from every row in the group, not just the first,
                    // and only non-blank ones are loaded.
                    var serial = item.Where(w => !string.IsNullOrWhiteSpace(w.SerialNumber)).Select(s => s.SerialNumber)?.ToList();
                    if (serial?.Count > 0)
                    {
                        vm.LoadSerialNumbers(serial);
                    }
                    // Each detail carries the header status, which must already be set above, so
                    // this runs after TransactionStatus is assigned.
                    vm.TransactionStatus = this.TransactionStatus;
                    TransactionDetailsConsolidated.Add(vm);
                }

                // Withdrawal groups sum to a negative quantity; rows with -1 and -2 give -3. They
                // are added after all deposit groups.
                foreach (var item in layAwayWithdrawItem)
                {
                    // Sum the quantity
                    var qty = item.Sum(x => (decimal)x.Quantity + x.UOMQty);
                    var firstItem = item.FirstOrDefault();

                    var vm = new TransactionDetailViewModel(firstItem, InvGroupName, printerLayout, companyLabel, hideLineDiscount)
                    { Quantity = qty };
                    var serial = item.Where(w => !string.IsNullOrWhiteSpace(w.SerialNumber)).Select(s => s.SerialNumber)?.ToList();
                    if (serial?.Count > 0)
                    {
                        vm.LoadSerialNumbers(serial);
                    }
                    vm.TransactionStatus = this.TransactionStatus;
                    TransactionDetailsConsolidated.Add(vm);
                }

                // Flash groups are added last and get no serial numbers; their quantity sums the
                // same way as the other groups.
                foreach (var item in flashConsolidate)
                {
                    // Sum the quantity
                    var qty = item.Sum(x => (decimal)x.Quantity + x.UOMQty);
                    var firstItem = item.FirstOrDefault();

                    var vm = new TransactionDetailViewModel(firstItem, InvGroupName, printerLayout, companyLabel, hideLineDiscount)
                    { Quantity = qty };
                    vm.TransactionStatus = this.TransactionStatus;
                    TransactionDetailsConsolidated.Add(vm);
                }
            }
            else
            {
                // In the normal mode every detail row becomes its own view model, in input order,
                // with quantities unchanged.
                foreach (var item in transactionDetails?.ToList())
                {
                    var vm = new TransactionDetailViewModel(item, InvGroupName, printerLayout, companyLabel, hideLineDiscount);
                    vm.TransactionStatus = this.TransactionStatus;
                    TransactionDetails.Add(vm);
                }
            }

            ReceiptTenders = new ObservableCollection<ReceiptTenderViewModel>();
            EpsResponses = new ObservableCollection<CardResponseBase>();
            // A tender whose Id is already in ReceiptTenders is skipped, so for duplicate Ids only
            // the first row is kept and counted in the totals.
            foreach (var item in receiptTenders?.ToList())
            {
                if (ReceiptTenders?.FirstOrDefault(w => w.Id.Equals(item.Id)) == null)
                {
                    var vm = new ReceiptTenderViewModel(item);

                    // When TransactionTypeId is 1, a negative tender amount is labeled as change
                    // by adding " Change Due" to the displayed tender type.
                    if (TransactionTypeId.Equals(1L) && vm.Amount < 0)
                    {
                        vm.TenderType += " Change Due";
                    }
                    ReceiptTenders.Add(vm);

                    // This checks the original row's TenderType with a case-sensitive exact match,
                    // so the " Change Due" suffix on the view model does not affect it.
                    if (item.TenderType.Equals("CREDIT CARD") || item.TenderType.Equals("CREDIT/DEBIT"))
                    {
                        EpsResponses.Add(new CardResponseBase(item));
                    }
                }
            }
            // The sums run over the deduplicated tenders. With Total 50, no cash advantage and
            // tenders of 60 and -10, TotalPayments is 50 and AmountDue is 0.
            CashAdvantageAmt = ReceiptTenders.Sum(s => s.CashAdvantageAmt);
            TotalPayments = ReceiptTenders.Sum(x => x.Amount);
            AmountDue = Total + CashAdvantageAmt - TotalPayments;
            VoidedTenders = new ObservableCollection<ReceiptTenderViewModel>();
        }

        /// <summary>
        /// Deserializes the JSON into a PrimaryVendorsList and joins its List items with commas and
        /// no spaces, so items A and B give "A,B" and an empty list gives an empty string.
        /// </summary>
        private static string GetVendors(string pv)
        {
            var primaryVendors = Newtonsoft.Json.JsonConvert.DeserializeObject<RT2_5.Models.Unmapped.PrimaryVendorsList>(pv);

            var vendors = string.Empty;
            foreach (var item in primaryVendors?.List?.ToList())
            {
                // The comma goes before every item except the first, so the result has no leading
                // or trailing separator.
                if (!string.IsNullOrEmpty(vendors)) vendors += ",";
                vendors += item;
            }

            return vendors;
        }

    }
}
