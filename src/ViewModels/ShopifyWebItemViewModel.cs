/*
 * Product view model for the Shopify web listing that also carries at most one linked variant
 * entity; Mapped reports whether that link exists, and replacing the list raises a
 * property-changed notification.
 */
using System.Collections.Generic;
using RT2_5.Models;

namespace EntityServices.ViewModels
{
    public class ShopifyWebItemViewModel : ProductBaseViewModel
    {
        /// <summary>
        /// Leaves RT_Shopify_Variant null; Mapped still returns false because of the
        /// null-conditional Count.
        /// </summary>
        public ShopifyWebItemViewModel(Product product) : base(product)
        {
        }

        public ShopifyWebItemViewModel(viewProductCatalog product, ShopifyVariant variant) : base(product)
        {
            RT_Shopify_Variant = new List<ShopifyVariant>();
            // A null variant makes the left side null and "null == true" false, so the list only
            // receives a variant whose IsNullEntity is false.
            if (!variant?.IsNullEntity == true)
            {
                RT_Shopify_Variant.Add(variant);
            }
        }

        public ShopifyWebItemViewModel(viewProductMinimal product, ShopifyVariant variant) : base(product)
        {
            RT_Shopify_Variant = new List<ShopifyVariant>();
            if (!variant?.IsNullEntity == true)
            {
                RT_Shopify_Variant.Add(variant);
            }
        }

        private List<ShopifyVariant> _rt_shop_variant;

        public List<ShopifyVariant> RT_Shopify_Variant
        {
            get { return _rt_shop_variant; }
            set
            {
                _rt_shop_variant = value;
                NotifyPropertyChanged("RT_Shopify_Variant");
            }
        }

        public bool Mapped
        {
            // Null list gives null, and "null > 0" is false, so both a missing list and an empty
            // list read as unmapped.
            get { return RT_Shopify_Variant?.Count > 0; }
        }
    }
}
