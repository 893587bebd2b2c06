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
            this.StoreCredit = transaction.StoreCredit??0;
            this.CreatedBy = transaction.Cashier ?? 0;
            // Falls back to CreatedBy when no cashier is recorded.
            this.Cashier = transaction.Cashier==null? transaction.CreatedBy : transaction.Cashier??0;
            this.CashierUsername = cashierUsername;
            if (transaction.CustomerCode != null)
            {
                // Trim drops the trailing space when the suffix is empty, and Replace collapses
                // one double space. Example: "Ann" + " " + "" + " " + "Jr" becomes "Ann Jr".
                this.CustomerName = (transaction.CustomerFirstName + " " + transaction.CustomerLastName +" "+transaction.CustomerSuffix).Trim().Replace("  "," ");
                this.CustomerEmail = transaction.CustomerEmail;
                this.CustomerPhone = transaction.CustomerPhone;
                this.CustomerId = transaction.CustomerId;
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
            // These collections exist even when children are not loaded, so callers see them empty
            // rather than null.
            TransactionDetails = new ObservableCollection<TransactionDetailViewModel>();
            TransactionDetailsConsolidated = new ObservableCollection<TransactionDetailViewModel>();
            ReceiptTenders = new ObservableCollection<ReceiptTenderViewModel>();
            VoidedTenders = new ObservableCollection<ReceiptTenderViewModel>();
            EpsResponses = new ObservableCollection<CardResponseBase>();
            ShippingDetails = new ObservableCollection<TransactionShippingDetailViewModel>();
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
            // A zero or negative shipping charge is stored as null.
            this.ShippingCharge = transaction.ShippingCharge > 0 ? transaction.ShippingCharge : null; ;
            this.ShippingTaxes = transaction.ShippingTaxes;
            this.ReceiptTitleText = transaction.ReceiptTitleText;
            if (!String.IsNullOrWhiteSpace(transaction.PrimaryVendors))
            {
                this.PrimaryVendors = GetVendors(transaction.PrimaryVendors);
            }
            this.RecDisplayName = transaction.RecDisplayName;
            this.StorePhone = PhoneNumberUtilsBase.FormatNational(transaction.StorePhone, "US");
            this.CashAdvantageAmt = transaction.CashAdvantageAmt;
            this.DueDate = transaction.DueDate;
            // load details
            if (loadChildren)
            {
                // load line items
                foreach (var detail in detailList.ToList())
                {
                    // The unmerged lines are kept alongside the consolidated ones.
                    TransactionDetails.Add(new TransactionDetailViewModel(detail, printerLayout, false));
                }

                // Lines merge only when every field in this key matches. A different price, return
                // state, note or pickup state keeps them on separate rows.
                var consolidatedDetails = detailList.GroupBy(x => new { x.ProductId, x.FlashBarcode, x.UnitPrice, x.IsReturned, x.LineItemCustomerCode, x.DetailNotes, x.IsSpecialOrder, x.PickedUp }).ToList();

                foreach (var detail in consolidatedDetails)
                {
                    // Each line adds Quantity plus UOMQty. Example: lines with (2, 0) and (1, 0)
                    // give 3.
                    var qty = detail.Sum(x => x.Quantity + x.UOMQty);

                    // Groups are never empty, so this is never null. The first line supplies price
                    // and descriptive fields for the merged row.
                    var first = detail.FirstOrDefault();
                    var tDetail = new TransactionDetailViewModel( first, printerLayout, false);
                    tDetail.Quantity = qty;
                    // Serial numbers come from every line in the group, not just the first.
                    tDetail.LoadSerialNumbers(detail.ToList());

                    TransactionDetailsConsolidated.Add(tDetail);

                }
            
                // load receipt tenders
                foreach (var item in tenderList)
                {
                    // A tender id already added is skipped, so a repeated id in the list appears
                    // once.
                    var addTenders = ReceiptTenders.Where(w => w.Id.Equals(item.Id));
                    if (addTenders == null || !addTenders.Any())
                    {
                        ReceiptTenderViewModel t = new ReceiptTenderViewModel(item);
                        // For type id 1, a negative amount is labelled as change due.
                        if (transaction.TransactionTypeId.Equals(1L) && t.Amount < 0)
                        {
                            t.TenderType += " Change Due";
                        }
                        ReceiptTenders.Add(t);
                        // A card response is added only for credit tenders that are not refunded
                        // and have at least one charge. Only the first charge is used.
                        if ((item.TenderType.Equals("CREDIT CARD") || item.TenderType.Equals("CREDIT/DEBIT")) && item.ReceiptCharges != null && item.ReceiptCharges.Count > 0 && !item.IsRefunded )
                        {
                            this.EpsResponses.Add(new CardResponseBase(item, item.ReceiptCharges[0]));
                        }
                    }
                }

                // set totals
                TotalPayments = ReceiptTenders.Sum(x => (decimal?)x.Amount) ?? 0;
                // Change-due tenders are negative, so they lower the paid total. Example: total
                // 20.00, cash 25.00 and change -5.00 give payments 20.00 and amount due 0.00.
                AmountDue = this.Total - TotalPayments;
            }
            // Set whether or not children were loaded.
            this.HeaderUDF1 = transaction.HeaderUdf1;
            this.HeaderUDF2 = transaction.HeaderUdf2;
        }
    }
}
