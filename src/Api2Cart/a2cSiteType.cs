/*
 * Supplies the cart platform names as a list of fixed strings. BuildList builds a new List on
 * every call, so a caller that adds or removes entries changes only its own copy. Nothing is
 * cached or shared between calls.
 */
using System.Collections.Generic;

namespace EntityServices.Api2Cart
{
	public class a2cSiteType
	{
		public static List<string> BuildList()
		{
			// Entries keep their exact spelling and casing, and one, Shift4Shop REST API, contains
			// spaces. Any comparison against these values must use the same literal text.
			var cList = new List<string>();

			cList.Add("3DCart");
			cList.Add("3DCartApi");
			cList.Add("AceShop");
			cList.Add("Amazon");
			cList.Add("AmazonSP");
			cList.Add("AspDotNetStorefront");
			cList.Add("BigcommerceApi");
			cList.Add("CreLoaded");
			cList.Add("Cscart");
			cList.Add("Cubecart");
			cList.Add("Demandware");
			cList.Add("EBay");
			cList.Add("Ecwid");
			cList.Add("Etsy");
			cList.Add("EtsyAPIv3");
			cList.Add("Gambio");
			cList.Add("Hybris");
			cList.Add("Intespire");
			cList.Add("JooCart");
			cList.Add("LightSpeed");
			cList.Add("LemonStand");
			cList.Add("Magento1212");
			cList.Add("Magento2Api");
			cList.Add("MagentoGo");
			cList.Add("MijoShop");
			cList.Add("MobicartApi");
			cList.Add("Neto");
			cList.Add("Opencart14");
			cList.Add("Oscmax2");
			cList.Add("Oscommerce22ms2");
			cList.Add("Pinnacle");
			cList.Add("Prestashop");
			cList.Add("Shift4Shop REST API");
			cList.Add("Shopify");
			cList.Add("Shopware");
			cList.Add("ShopwareApi");
			cList.Add("Squarespace");
			cList.Add("SSPremium");
			cList.Add("3DCartApi");
			cList.Add("Tomatocart");
			cList.Add("Ubercart");
			cList.Add("Virtuemart");
			cList.Add("Volusion");
			cList.Add("Walmart");
			cList.Add("WebAsyst");
			cList.Add("WPecommerce");
			cList.Add("Woocommerce");
			cList.Add("WoocommerceApi");
			cList.Add("Xcart");
			cList.Add("Xtcommerce");
			cList.Add("XtcommerceVeyton");
			cList.Add("Zencart137");

			return cList;
		}
	}
}
