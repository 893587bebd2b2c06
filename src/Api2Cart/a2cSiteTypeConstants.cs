/*
 * Defines the platform identifiers used to tell carts apart, as compile-time string constants.
 * Because they are const, their values are copied into every assembly that references them, so
 * changing one requires rebuilding those assemblies. Most values equal their field name, but a few
 * do not. Values differing only in case are separate platforms under ordinal comparison.
 */
namespace EntityServices.Api2Cart
{
    public class a2cSiteTypeConstants
    {
        public const string ThreeDCart = "3DCart";
        public const string ThreeDCartApi = "3DCartApi";
        public const string AceShop = "AceShop";
        public const string Amazon = "Amazon";
        public const string AmazonSP = "AmazonSP";
        public const string AspDotNetStorefront = "AspDotNetStorefront";
        /// <summary>
        /// The value carries an "Api" suffix that the field name lacks, so matching on the field
        /// name's text would not find it.
        /// </summary>
        public const string Bigcommerce = "BigcommerceApi";
        public const string CommerceHQ = "CommerceHQ";
        public const string Creloaded = "Creloaded";
        public const string Cscart = "Cscart";
        public const string Cubecart = "Cubecart";
        public const string Demandware = "Demandware";
        public const string EBay = "EBay";
        public const string Ecwid = "Ecwid";
        public const string Etsy = "Etsy";
        public const string EtsyAPIv3 = "EtsyAPIv3";
        public const string Gambio = "Gambio";
        public const string Hybris = "Hybris";
        public const string Intespire = "Intespire";
        public const string JooCart = "JooCart";
        public const string LightSpeed = "LightSpeed";
        public const string LemonStand = "LemonStand";
        /// <summary>
        /// Its value differs from an earlier constant's only in letter case; a case-sensitive
        /// comparison treats the two as separate platforms, a case-insensitive one does not.
        /// </summary>
        public const string CreLoaded = "CreLoaded";
        public const string Magento1212 = "Magento1212";
        public const string Magento2Api = "Magento2Api";
        public const string MagentoGo = "MagentoGo";
        public const string MijoShop = "MijoShop";
        public const string MobicartApi = "MobicartApi";
        public const string Neto = "Neto";
        public const string Opencart14 = "Opencart14";
        public const string Oscmax2 = "Oscmax2";
        public const string Oxid = "Oxid";
        public const string Oscommerce22ms2 = "Oscommerce22ms2";
        public const string Pinnacle = "Pinnacle";
        public const string Prestashop = "Prestashop";
        public const string SSPremium = "SSPremium";
        /// <summary>
        /// Unlike the others this value contains spaces, so it would need encoding wherever it is
        /// placed in a URL or space-delimited text.
        /// </summary>
        public const string Shift4Shop = "Shift4Shop REST API";
        public const string Shopify = "Shopify";
        public const string Shopware = "Shopware";
        public const string ShopwareApi = "ShopwareApi";
        public const string Squarespace = "Squarespace";
        public const string Tomatocart = "Tomatocart";
        public const string Ubercart = "Ubercart";
        public const string Virtuemart = "Virtuemart";
        public const string Volusion = "Volusion";
        public const string Walmart = "Walmart";
        public const string WebAsyst = "WebAsyst";
        public const string WPecommerce = "WPecommerce";
        public const string Woocommerce = "Woocommerce";
        public const string WoocommerceApi = "WoocommerceApi";
        public const string Xcart = "Xcart";
        public const string Xtcommerce = "Xtcommerce";
        public const string XtcommerceVeyton = "XtcommerceVeyton";
        public const string Zencart137 = "Zencart137";
    }
}
