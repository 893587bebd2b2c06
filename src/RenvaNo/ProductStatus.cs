/*
 * Defines a product status with an inactive flag and six allow flags for normal and sales POs,
 * sales, sales orders, service orders and transfers.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;

	public class ProductStatus
	{
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Id { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }

		[JsonProperty("description")]
		public string Description { get; set; }

		[JsonProperty("inactive")]
		public bool Inactive { get; set; }
		 
		[JsonProperty("allowOnNormalPO")]
		public bool AllowOnNormalPO { get; set; }

		[JsonProperty("allowOnSalesPO")]
		public bool AllowOnSalesPO { get; set; }

		[JsonProperty("allowOnSales")]
		public bool AllowOnSales { get; set; }

		[JsonProperty("allowOnSalesOrder")]
		public bool AllowOnSalesOrder { get; set; }

		[JsonProperty("allowOnServiceOrder")]
		public bool AllowOnServiceOrder { get; set; }

		/// <summary>
		/// The JSON key is "allowOnTransfer", which differs from the property name.
		/// </summary>
		[JsonProperty("allowOnTransfer")]
		public bool AllowOnTransafer { get; set; }
	}
}
