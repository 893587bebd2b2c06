using RT2_5.Models;

namespace EntityServices.ViewModels
{
    /// <summary>
    /// A Shopify order as stored for a store, with the store's name.
    /// </summary>
    public class RT_ShopifyOrderViewModel : BaseViewModel
    {
        public RT_ShopifyOrderViewModel(string storeName, ShopifyOrder order)
        {
            StoreName = storeName;
            RTPKId = order.RTPKId;
            RTShopifyStoreFKId = order.RTShopifyStoreFKId;
        }

        public string StoreName { get; set; }
        public long RTPKId { get; set; }
        public long RTShopifyStoreFKId { get; set; }
    }
}
