/*
 * Extends ShopifyProductViewModel with identifiers that link a Shopify product to RT2_5 records,
 * each exposed as a notifying property. The three constructors forward to matching base
 * constructors. Only the one taking an RT2_5 ShopifyProduct mapping fills in values here, setting
 * Id, RTPKId and RTShopifyStoreFKId from it. None of them sets RT_ShopifyProductFKId, so Mapped
 * reads false until that is assigned.
 */
using System.Collections.Generic;
using RT_Shopify_Integration.API.CreateObjects;
using RT_Shopify_Integration.API.Models;

namespace EntityServices.ViewModels
{
    public class ShopifyProductRTProductViewModel : ShopifyProductViewModel
    {
        private long _rtPKId;
        private long? _rt_productFkId;
        private long? _rt_ShopifyProductFKId;
        private long _rt_ShopifyStoreFKId;
        private long _shopifyStoreId;

        public ShopifyProductRTProductViewModel(Product product)
            : base(product)
        {
        }

        public ShopifyProductRTProductViewModel(ShopifyProduct product, List<InventoryLevel> inventoryLevels)
            : base(product, inventoryLevels)
        {
        }

        /// <summary>
        /// These assignments run after the base constructor, so the mapping's ShopifyProductId
        /// replaces any Id the base set from shopifyProduct. localMapping must be non-null.
        /// </summary>
        public ShopifyProductRTProductViewModel(ShopifyProduct shopifyProduct, RT2_5.Models.ShopifyProduct localMapping)
            : base(shopifyProduct)
        {
            Id = localMapping.ShopifyProductId;
            RTPKId = localMapping.RTPKId;
            RTShopifyStoreFKId = localMapping.RTShopifyStoreFKId;
        }

        public long RTPKId
        {
            get => _rtPKId;
            set
            {
                _rtPKId = value;
                NotifyPropertyChanged("RTPKId");
            }
        }

        public long? RT_ProductFK_Id
        {
            get => _rt_productFkId;
            set
            {
                _rt_productFkId = value;
                NotifyPropertyChanged("RT_ProductFK_Id");
            }
        }

        public long? RT_ShopifyProductFKId
        {
            get => _rt_ShopifyProductFKId;
            set
            {
                _rt_ShopifyProductFKId = value;
                NotifyPropertyChanged("RT_ShopifyProductFKId");
            }
        }

        public long RTShopifyStoreFKId
        {
            get => _rt_ShopifyStoreFKId;
            set
            {
                _rt_ShopifyStoreFKId = value;
                NotifyPropertyChanged("RTShopifyStoreFKId");
            }
        }

        public long ShopifyStoreId
        {
            get => _shopifyStoreId;
            set
            {
                _shopifyStoreId = value;
                NotifyPropertyChanged("ShopifyStoreId");
            }
        }

        /// <summary>
        /// Lifted comparison: a null RT_ShopifyProductFKId makes the first test false. For example,
        /// FK 7 with Id 12 gives true, while FK 7 with Id 0, or a null FK, gives false.
        /// </summary>
        public bool Mapped => RT_ShopifyProductFKId > 0 && Id > 0;
    }
}
