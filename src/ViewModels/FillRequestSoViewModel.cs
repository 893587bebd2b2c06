namespace EntityServices.ViewModels
{
    /// <summary>
    /// A sales order linked to a purchase order through a fill request.
    /// </summary>
    public class FillRequestSoViewModel : BaseViewModel
    {
        private long _id;
        private long _purchaseOrderId;
        private string _transactionNumber;

        public long Id { get => _id; set { _id = value; NotifyPropertyChanged(nameof(Id)); } }
        public long PurchaseOrderId { get => _purchaseOrderId; set { _purchaseOrderId = value; NotifyPropertyChanged(nameof(PurchaseOrderId)); } }
        public string TransactionNumber { get => _transactionNumber; set { _transactionNumber = value; NotifyPropertyChanged(nameof(TransactionNumber)); } }
    }
}
