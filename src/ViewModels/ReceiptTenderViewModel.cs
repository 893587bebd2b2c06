/*
 * Holds one tender of a receipt, copied from either the print-receipt view row or the stored
 * tender row. Both constructors fill the same id, type and amounts; only the view constructor also
 * sets TenderDate.
 */
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// One tender line of a receipt: the tender type and the amounts paid.
    /// </summary>
    public class ReceiptTenderViewModel : BaseViewModel
    {
        private long _id;
        private string _tenderType;
        private decimal _amount;
        private decimal _cashAdvantageAmt;
        private decimal _epsSurchargeAmt;

        public ReceiptTenderViewModel(viewPrintReceiptTender item)
        {
            Id = item.Id;
            TenderType = item.TenderType;
            Amount = item.Amount;
            CashAdvantageAmt = item.CashAdvantageAmt;
            EpsSurchargeAmt = item.EpsSurchargeAmt;
            TenderDate = item.TenderDate;
        }

        /// <summary>
        /// TenderDate stays null for lines built from a stored tender row.
        /// </summary>
        public ReceiptTenderViewModel(ReceiptTender item)
        {
            Id = item.Id;
            TenderType = item.TenderType;
            Amount = item.Amount;
            CashAdvantageAmt = item.CashAdvantageAmt;
            EpsSurchargeAmt = item.EpsSurchargeAmt;
        }

        public long Id { get => _id; set { _id = value; NotifyPropertyChanged(nameof(Id)); } }
        public string TenderType { get => _tenderType; set { _tenderType = value; NotifyPropertyChanged(nameof(TenderType)); } }
        /// <summary>
        /// Amount, the cash advantage and the surcharge are kept as separate values; none is added
        /// into another here.
        /// </summary>
        public decimal Amount { get => _amount; set { _amount = value; NotifyPropertyChanged(nameof(Amount)); } }
        public decimal CashAdvantageAmt { get => _cashAdvantageAmt; set { _cashAdvantageAmt = value; NotifyPropertyChanged(nameof(CashAdvantageAmt)); } }
        public decimal EpsSurchargeAmt { get => _epsSurchargeAmt; set { _epsSurchargeAmt = value; NotifyPropertyChanged(nameof(EpsSurchargeAmt)); } }
        /// <summary>
        /// Unlike the other properties, TenderDate raises no change notification, so a bound view
        /// does not refresh when it is reassigned.
        /// </summary>
        public System.DateTime? TenderDate { get; set; }
    }
}
