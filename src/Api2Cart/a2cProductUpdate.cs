/*
 * Carries a product update in which null means a field is not set. Numeric fields are nullable
 * decimals, so an unset value stays distinct from a real zero. The id constructor also starts
 * attributes as an empty list, while the parameterless one leaves attributes, imageBase64,
 * manufacturer and manufacturer_id null.
 */
using System.Collections.Generic;

namespace EntityServices.Api2Cart
{
	public class a2cProductUpdate
	{
		public a2cProductUpdate()
		{
			this.cost_price = null;
			this.description = null;
			this.id = null;
			this.increase_quantity = null;
			this.name = null;
			this.price = null;
			this.quantity = null;
			this.reduce_quantity = null;
			this.retail_price = null;
			this.short_description = null;
			this.sku = null;
			this.special_price = null;
			this.weight = null;
			this.model = null;
			this.status = null;
			this.visible = null;
		}
		public a2cProductUpdate(string pId)
		{
			this.cost_price = null;
			this.description = null;
			this.id = pId;
			this.increase_quantity = null;
			this.name = null;
			this.price = null;
			this.quantity = null;
			this.reduce_quantity = null;
			this.retail_price = null;
			this.short_description = null;
			this.sku = null;
			this.special_price = null;
			this.weight = null;
			this.model = null;
			this.imageBase64 = null;
			// Only this constructor creates the list. Code that adds attributes to an object from
			// the parameterless constructor must assign the list first, or it gets a
			// NullReferenceException.
			this.attributes = new List<a2cAttribute>();
			this.manufacturer = null;
			this.manufacturer_id = null;
			this.status = null;
			this.visible = null;
		}
		public string cartType { get; set; }
		public decimal? cost_price { get; set; }
		public string description { get; set; }
		public string id { get; set; }
		public decimal? increase_quantity { get; set; }
		public string name { get; set; }
		public decimal? price { get; set; }
		public decimal? quantity { get; set; }
		public decimal? reduce_quantity { get; set; }
		public decimal? retail_price { get; set; }
		public string short_description { get; set; }
		/// <summary>
		/// Here sku is a decimal?, unlike the string sku on a2cProductAdd, so it holds only numeric
		/// values.
		/// </summary>
		public decimal? sku { get; set; }
		public decimal? special_price { get; set; }
		public decimal? weight { get; set; }
		public string model { get; set; }
		public string imageBase64 { get; set; }
		public List<a2cAttribute> attributes { get; set; }
		public string manufacturer { get; set; }
		public string manufacturer_id { get; set; }
		public string status { get; set; }
		public string visible { get; set; }
		public bool? inactive { get; set; }
		public string manage_stock { get; set; }
		public string product_id { get; set; }
		/// <summary>
		/// A plain long, not nullable, so it reads 0 until set; neither constructor assigns it.
		/// </summary>
		public long RtProductId { get; set; }
	}
}
