// Stand-in for the create-request classes (RT_Shopify_Integration.API.CreateObjects) of the maker's
// RT_Shopify_Integration library (not available): only what EntityServices uses.
namespace RT_Shopify_Integration.API.CreateObjects
{
    public class Product
    {
        public string BodyHtml { get; set; }
        public string ProductType { get; set; }
        public string Title { get; set; }
        public string Status { get; set; }
        public string Vendor { get; set; }
    }

    /// <summary>Named by an alias in ShopifyVariantViewModel; no member is used.</summary>
    public class Variant
    {
    }
}
