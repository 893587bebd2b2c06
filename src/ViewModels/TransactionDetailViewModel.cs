/*
 * Builds one receipt or transaction line from one of four sources: the print-receipt view, the
 * full-detail view, the fill-status view or a stored detail row. Each constructor copies a
 * different subset of fields, so properties a source lacks stay null or false. Quantity and
 * UnitPrice drive the computed ExtendedPrice and its printed forms. The serial number text is
 * assembled through LoadSerialNumbers, which the print-receipt constructor also calls.
 */
using System.Collections.Generic;
using System.Linq;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// One line of a receipt. Quantity is the line's quantity plus its unit-of-measure quantity;
    /// the extended price is Quantity times UnitPrice.
    /// </summary>
    public class TransactionDetailViewModel : BaseViewModel
    {
        private long _id;
        private long _productId;
        private decimal _quantity;
        private decimal _unitPrice;
        private string _notes;
        private string _transactionStatus;
        private string _serialNumbers;

        /// <summary>
        /// Only this constructor fills the store name, company label, print-only texts and
        /// ShowSkuExt, so receipts that print these fields need lines built here.
        /// </summary>
        public TransactionDetailViewModel(viewPrintReceiptDetail item, string invGroupName, PrinterLayout printerLayout, CompanyLabel companyLabel, bool hideLineDiscount)
        {
            Id = item.Id;
            ProductId = item.ProductId;
            // A line of 2 units plus a unit-of-measure quantity of 1 stores Quantity 3, and at
            // UnitPrice 4.00 its ExtendedPrice is 12.00.
            Quantity = item.Quantity + item.UOMQty;
            UnitPrice = item.UnitPrice;
            Notes = item.Notes;
            InvGroupName = invGroupName;
            PrinterLayout = printerLayout;
            CompanyLabel = companyLabel;
            HideLineDiscount = hideLineDiscount;
            // A missing layout yields false, so SkuPrint falls back to the plain SKU.
            ShowSkuExt = printerLayout?.ShowSkuExt ?? false;
            Sku = item.Sku;
            SkuExtended = item.SkuExtended;
            DescriptionPrint = item.Description;
            ReturnReasonPrint = item.ReturnReason;
            DeliveryInfoString = item.DeliveryInfo;
            DiscountPrintInfo = item.DiscountInfo;
            LineItemCustomer = item.LineItemCustomer;
            WorkOrderNumPrint = item.WorkOrderNum;
            WO_Notes_Print = item.WO_Notes;
            SI_IDNumber_Print = item.SI_IDNumber;
            SI_Desc1_Print = item.SI_Desc1;
            SI_Desc2_Print = item.SI_Desc2;
            SI_Desc3_Print = item.SI_Desc3;
            SI_Desc4_Print = item.SI_Desc4;
            // A blank serial number skips the load, so SerialNumbers stays null instead of
            // becoming an empty string.
            if (!string.IsNullOrWhiteSpace(item.SerialNumber))
                LoadSerialNumbers(new List<string> { item.SerialNumber });
        }

        public TransactionDetailViewModel(viewTransactionFullDetail item, PrinterLayout printerLayout, bool hideLineDiscount)
        {
            Id = item.TransactionDetailId;
            ProductId = item.ProductId;
            // The full-detail view takes its notes from DetailNotes and sets TransactionStatus,
            // which the print-receipt constructor leaves null.
            Quantity = item.Quantity + item.UOMQty;
            UnitPrice = item.UnitPrice;
            Notes = item.DetailNotes;
            TransactionStatus = item.TransactionStatus;
            PrinterLayout = printerLayout;
            HideLineDiscount = hideLineDiscount;
            Sku = item.Sku;
            SkuExtended = item.SkuExtended;
            DescriptionPrint = item.Description;
        }

        public TransactionDetailViewModel(viewTransactionFillStatus item, PrinterLayout printerLayout, bool hideLineDiscount)
        {
            Id = item.TransactionDetailId;
            ProductId = item.ProductId;
            // Unlike the other constructors, Quantity here is the view's Quantity alone, with no
            // UOMQty added.
            Quantity = item.Quantity;
            UnitPrice = item.UnitPrice;
            TransactionStatus = item.TransactionStatus;
            PrinterLayout = printerLayout;
            HideLineDiscount = hideLineDiscount;
            Sku = item.Sku;
            SkuExtended = item.SkuExtended;
            DescriptionPrint = item.Description;
        }

        /// <summary>
        /// Delegates to the four-argument constructor with false for loadDetails.
        /// </summary>
        public TransactionDetailViewModel(TransactionDetail item, PrinterLayout printerLayout, bool hideLineDiscount)
            : this(item, false, printerLayout, hideLineDiscount)
        {
        }

        /// <summary>
        /// Builds a line from a stored detail row; ShowSkuExt, Sku and the print texts are not set,
        /// so SkuPrint returns null.
        /// </summary>
        public TransactionDetailViewModel(TransactionDetail item, bool loadDetails, PrinterLayout printerLayout, bool hideLineDiscount)
        {
            Id = item.Id;
            ProductId = item.ProductId;
            Quantity = item.Quantity + item.UOMQty;
            UnitPrice = item.UnitPrice;
            Notes = item.Notes;
            PrinterLayout = printerLayout;
            HideLineDiscount = hideLineDiscount;
        }

        public long Id { get => _id; set { _id = value; NotifyPropertyChanged(nameof(Id)); } }
        public long ProductId { get => _productId; set { _productId = value; NotifyPropertyChanged(nameof(ProductId)); } }
        /// <summary>
        /// Quantity and UnitPrice also raise ExtendedPrice, since it is computed from them and has
        /// no setter of its own to notify.
        /// </summary>
        public decimal Quantity { get => _quantity; set { _quantity = value; NotifyPropertyChanged(nameof(Quantity)); NotifyPropertyChanged(nameof(ExtendedPrice)); } }
        public decimal UnitPrice { get => _unitPrice; set { _unitPrice = value; NotifyPropertyChanged(nameof(UnitPrice)); NotifyPropertyChanged(nameof(ExtendedPrice)); } }
        public decimal ExtendedPrice => Quantity * UnitPrice;
        public string Notes { get => _notes; set { _notes = value; NotifyPropertyChanged(nameof(Notes)); } }
        public string TransactionStatus { get => _transactionStatus; set { _transactionStatus = value; NotifyPropertyChanged(nameof(TransactionStatus)); } }
        /// <summary>
        /// The line's serial numbers, comma separated.
        /// </summary>
        public string SerialNumbers { get => _serialNumbers; set { _serialNumbers = value; NotifyPropertyChanged(nameof(SerialNumbers)); } }
        /// <summary>
        /// Printed values of the receipt layouts.
        /// </summary>
        public string QuantityPrint => Quantity.ToString("0.#####");
        /// <summary>
        /// QuantityPrint above prints up to five decimals without trailing zeros, so 3.50 shows as
        /// "3.5" and 2 as "2". ExtPrice simply reads ExtendedPrice on each call.
        /// </summary>
        public decimal ExtPrice => ExtendedPrice;
        public string InvGroupName { get; set; }
        public PrinterLayout PrinterLayout { get; set; }
        public CompanyLabel CompanyLabel { get; set; }
        public bool HideLineDiscount { get; set; }
        /// <summary>
        /// Set only by the print-receipt constructor; the others leave it false.
        /// </summary>
        public bool ShowSkuExt { get; set; }
        public string Sku { get; set; }
        public string SkuExtended { get; set; }
        /// <summary>
        /// The SKU extended when the layout shows it, otherwise the SKU.
        /// </summary>
        public string SkuPrint => ShowSkuExt ? SkuExtended : Sku;
        /// <summary>The extended SKU under the name the receipts sort their lines by.</summary>
        public string ProductSkuExtended => SkuExtended;
        public string DescriptionPrint { get; set; }
        /// <summary>
        /// Returns the joined serial text, which is null until LoadSerialNumbers runs.
        /// </summary>
        public string SerialNumberPrintLabel => SerialNumbers;
        public string ReturnReasonPrint { get; set; }
        public string DeliveryInfoString { get; set; }
        public string DiscountPrintInfo { get; set; }
        public string LineItemCustomer { get; set; }
        public string WorkOrderNumPrint { get; set; }
        public string WO_Notes_Print { get; set; }
        public string SI_IDNumber_Print { get; set; }
        public string SI_Desc1_Print { get; set; }
        public string SI_Desc2_Print { get; set; }
        public string SI_Desc3_Print { get; set; }
        public string SI_Desc4_Print { get; set; }

        /// <summary>
        /// A separate line with the same values.
        /// </summary>
        public TransactionDetailViewModel Copy() => (TransactionDetailViewModel)MemberwiseClone();

        /// <summary>
        /// Joins the non-blank entries with a comma and a space: ["A1", " ", "B2"] gives "A1, B2",
        /// and an empty or all-blank list gives an empty string. A null list throws.
        /// </summary>
        public void LoadSerialNumbers(List<string> serialNumbers)
        {
            SerialNumbers = string.Join(", ", serialNumbers.Where(s => !string.IsNullOrWhiteSpace(s)));
        }

        /// <summary>
        /// Takes each detail row's SerialNumber, blanks included, and leaves the filtering to the
        /// string overload.
        /// </summary>
        public void LoadSerialNumbers(List<viewTransactionFullDetail> details)
        {
            LoadSerialNumbers(details.Select(d => d.SerialNumber).ToList());
        }
    }
}
