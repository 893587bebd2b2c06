using System.Collections.Generic;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// A receipt model for web orders: the receipt plus the web order number and the shipping
    /// address and method of the order.
    /// </summary>
    public class TransactionWebOrderViewModel : TransactionViewModel
    {
        public TransactionWebOrderViewModel(TransactionViewModel transaction, List<TransactionDetailViewModel> details)
            : base(transaction, details)
        {
        }

        public long? A2COrderId { get; set; }
        public string WebOrderNumber { get; set; }
        public string WebShipCustomer { get; set; }
        public string WebShipAddress1 { get; set; }
        public string WebShipAddress2 { get; set; }
        public string WebShipCity { get; set; }
        public string WebShipState { get; set; }
        public string WebShipZip { get; set; }
        public string WebShipPhone { get; set; }
        public string SelectedShippingMethod { get; set; }

        /// <summary>
        /// Sets whether the lines print their SKU extension.
        /// </summary>
        public void SetShowSkuExt(bool showSkuExt)
        {
            foreach (var detail in TransactionDetails)
                detail.ShowSkuExt = showSkuExt;
            foreach (var detail in TransactionDetailsConsolidated)
                detail.ShowSkuExt = showSkuExt;
        }
    }
}
