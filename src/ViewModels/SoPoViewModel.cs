/*
 * Adds vendor fields and print-ready derived values to a TransactionViewModel. Every constructor
 * only forwards its arguments to the matching base constructor, passing the optional flags by
 * name, so all loading of header, detail, tender, charge and shipping data happens in the base
 * class. The two vendor properties are plain settable values with change notification. The
 * address, quantity and date properties are computed on each read from base-class data such as
 * Address1, ShipToAddressInfo, TransactionDetails and EndDate.
 */
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.ViewModels
{
    public class SoPoViewModel : TransactionViewModel
    {
        private string _selectedVendor;
        private string _vendorBillingTerms;

        public SoPoViewModel(TransactionViewModel transaction, List<TransactionDetailViewModel> details) 
            : base(transaction, details)
        {
            
        }

        public SoPoViewModel(Transaction transaction, PrinterLayout printerLayout, Boolean showConsolidated = false, Boolean loadChildren = false, Boolean hideLineDiscount = false)
            : base(transaction, printerLayout, showConsolidated: showConsolidated, loadChildren: loadChildren, hideLineDiscount: hideLineDiscount)
        {

        }

        public SoPoViewModel(viewTransactionFullDetail transaction, List<viewTransactionFullDetail> detailList, string cashierUsername, PrinterLayout printerLayout, Boolean loadChildren = false, Boolean isReturn = false)
            : base(transaction, detailList, cashierUsername, printerLayout, loadChildren: loadChildren, isReturn: isReturn)
        {

        }

        public SoPoViewModel(Transaction transaction, List<TransactionDetail> transactionDetails, List<ReceiptTender> receiptTenders, Boolean showConsolidated, PrinterLayout printerLayout, Boolean loadChildren = false, Boolean hideLineDiscount = false)
            : base(transaction, transactionDetails, receiptTenders, showConsolidated, printerLayout, loadChildren: loadChildren, hideLineDiscount: hideLineDiscount)
        {

        }

        public SoPoViewModel(viewTransactionFullDetail transaction, List<viewTransactionFullDetail> detailList, List<ReceiptTender> tenderList, string cashierUsername, PrinterLayout printerLayout, Boolean loadChildren = false, Boolean isReturn = false)
            : base(transaction, detailList, tenderList, cashierUsername, printerLayout, loadChildren: loadChildren, isReturn: isReturn)
        {

        }

        public SoPoViewModel(viewTransactionFillStatus transaction, List<viewTransactionFillStatus> detailList, string cashierUsername, PrinterLayout printerLayout, Boolean loadChildren = false, Boolean isReturn = false, Boolean hideLineDiscount = false)
            : base(transaction, detailList, cashierUsername, printerLayout, loadChildren: loadChildren, isReturn: isReturn, hideLineDiscount: hideLineDiscount)
        {
            
        }

        public SoPoViewModel(viewTransactionFullDetail transaction, List<viewTransactionFullDetail> detailList, List<ReceiptTender> tenderList, List<ReceiptCharge> chargeList, string cashierUsername, PrinterLayout printerLayout, Boolean loadChildren = false, Boolean isReturn = false)
            : base(transaction, detailList, tenderList, chargeList, cashierUsername, printerLayout, loadChildren: loadChildren, isReturn: isReturn)
        {

        }

        /// <summary>
        /// Unlike the other overloads, printerLayout defaults to null here, so callers may omit it;
        /// it is passed on to the base unchanged.
        /// </summary>
        public SoPoViewModel(viewTransactionFillStatus transaction, List<viewTransactionFillStatus> detailList, List<ReceiptTender> tenderList, List<viewTransactionShippingDetail> shippingDetails, string cashierUsername, PrinterLayout printerLayout = null, Boolean loadChildren = false, Boolean isReturn = false, Boolean hideLineDiscount = false)
            : base(transaction, detailList, tenderList, shippingDetails, cashierUsername, printerLayout, loadChildren: loadChildren, isReturn: isReturn, hideLineDiscount: hideLineDiscount)
        {
        }

        /// <summary>
        /// No constructor sets this, so it stays null until assigned; the setter notifies on every
        /// assignment, even when the value is unchanged.
        /// </summary>
        public String SelectedVendor
        {
            get
            {
                return _selectedVendor;
            }
            set
            {
                _selectedVendor = value;
                NotifyPropertyChanged("SelectedVendor");
            }
        }

        public String VendorBillingTerms
        {
            get
            {
                return _vendorBillingTerms;
            }
            set
            {
                _vendorBillingTerms = value;
                NotifyPropertyChanged("VendorBillingTerms");
            }
        }

        /// <summary>
        /// Builds the store address as lines separated by Environment.NewLine: Address1, then
        /// Address2 only when it has non-whitespace text, then CityStateZip. For example, Address1
        /// "A", Address2 "  " and CityStateZip "C" give "A", a line break, then "C". A null part
        /// concatenates as empty, so a null Address1 leaves a leading line break.
        /// </summary>
        public String StoreAddressInfo
        {
            get 
            {
                String storeAddress = Address1;
                if(! String.IsNullOrWhiteSpace(Address2))
                {
                    storeAddress += System.Environment.NewLine + Address2;
                }
                storeAddress += System.Environment.NewLine + CityStateZip;
                return storeAddress;
            }
        }

        /// <summary>
        /// Appends CustomerPhone on its own line after the base class's ship-to text; a null phone
        /// still leaves the trailing line break.
        /// </summary>
        public String CustomerShipAddressInfo
        {
            get { return ShipToAddressInfo + System.Environment.NewLine + CustomerPhone; }
        }

        /// <summary>
        /// Sums Quantity across TransactionDetails; a null collection and an empty one both give 0,
        /// and the value is recomputed on each read rather than cached.
        /// </summary>
        public Decimal TotalQuantity
        {
            get
            {
                ICollection<TransactionDetailViewModel> transactionDetails = this.TransactionDetails;
                return transactionDetails == null ? 0 : transactionDetails.Sum(s => s.Quantity);
            }
        }

        /// <summary>
        /// The format "0.#####" keeps at least one integer digit and up to five decimals, dropping
        /// trailing zeros: 12.50 prints as "12.5", 3 prints as "3", and 0.123456 rounds to
        /// "0.12346".
        /// </summary>
        public String TotalQuantityPrint
        {
            get
            {
                return TotalQuantity.ToString("0.#####");
            }
        }

        /// <summary>
        /// Falls back to today's local date at midnight while EndDate is null, so a transaction
        /// without an end date shows the date on which the property is read.
        /// </summary>
        public DateTime TransactionDate
        {
            get
            {
                return this.EndDate.HasValue ? this.EndDate.Value : DateTime.Today;
            }
        }
    }
}
