/*
 * Names web-store providers; the first two values differ only by a version suffix, so a prefix
 * match on the first also matches the second.
 */
namespace EntityServices.Constants
{
    public class WebStoreProviderConstants
    {
        public const string Api2Cart = "Api2Cart";
        public const string Api2Cart_v1_1 = "Api2Cart v1.1";
        public const string AspDotNetStorefront = "ASP Dot Net StoreFront";
        public const string ZendeVoCommerce = "24SevenCommerce";
        public const string Shopify = "Shopify";
    }
}
