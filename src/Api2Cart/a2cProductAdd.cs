/*
 * Holds the fields sent when adding a product, with every value kept as a string. The
 * parameterless constructor starts name, model, description and price as empty strings. The
 * Api2Cart_Product constructor copies the web name, SKU and description, and leaves all other
 * fields null, including price.
 */
using RT2_5.Models;

namespace EntityServices.Api2Cart
{
	public class a2cProductAdd
	{
		public a2cProductAdd()
		{
			this.name = string.Empty;
			this.model = string.Empty;
			this.description = string.Empty;
			this.price = string.Empty;
		}
		public a2cProductAdd(Api2Cart_Product pItem)
		{
			this.name = pItem.WebName;
			// The web SKU goes into model, not sku. a2cProductFind built from this object searches
			// the model field, so the two stay in step.
			this.model = pItem.WebSku;
			this.description = pItem.WebDescription;
		}
		public string name { get; set; }
		public string model { get; set; }
		public string sku { get; set; }
		public string description { get; set; }
		public string price { get; set; }
		public string special_price { get; set; }
		public string sprice_create { get; set; }
		public string sprice_expire { get; set; }
		public string tier_prices { get; set; }
		public string group_prices { get; set; }
		public string available_for_view { get; set; }
		public string available_for_sale { get; set; }
		public string weight { get; set; }
		public string short_description { get; set; }
		public string quantity { get; set; }
		public string downloadable { get; set; }
		public string created_at { get; set; }
		public string manufacturer { get; set; }
		public string categories_ids { get; set; }
		public string tax_class_id { get; set; }
		public string type { get; set; }
		public string meta_title { get; set; }
		public string meta_keywords { get; set; }
		public string meta_description { get; set; }
		public string url { get; set; }
		public string attribute_set_name { get; set; }
		public string attribute_name { get; set; }
		public string viewed_count { get; set; }
	}
}
