/*
 * Classes that mirror the JSON of api2cart v1.1 replies, with property names spelled as the
 * reply's keys. A reply is read as response, whose result holds arrays of products, child items,
 * orders, warehouses or shipments. Products nest their variants and option combinations, and
 * orders nest addresses, totals, lines, customer and fulfilment fields. Numbers a reply may leave
 * out are nullable, so a missing value reads as null rather than 0.
 */
namespace RT2_5.Models.Api2Cart_v1_1.Json
{
	/// <summary>
	/// The envelope of every api2cart v1.1 reply: return_code 0 means success.
	/// </summary>
	public class response
	{
		/// <summary>
		/// Non-nullable, so a reply that omits the key leaves it at 0, the same value as success.
		/// </summary>
		public int return_code { get; set; }
		public string return_message { get; set; }
		public Result result { get; set; }
		public Pagination pagination { get; set; }
	}
	/// <summary>
	/// The result object; each method fills only the fields it returns.
	/// </summary>
	public class Result
	{
		public Product[] product { get; set; }
		public Children[] children { get; set; }
		public Order[] order { get; set; }
		public warehouse[] warehouse { get; set; }
		public shipment[] shipment { get; set; }
		/// <summary>
		/// Null when the reply carries no count, which differs from a count of 0.
		/// </summary>
		public int? products_count { get; set; }
		public string product_variant_id { get; set; }
	}
	public class Pagination
	{
		public string previous { get; set; }
		public string next { get; set; }
	}
	public class Create_At
	{
		public string value { get; set; }
	}
	public class Product
	{
		public string id { get; set; }
		public Create_At modified_at { get; set; }
		public Option[] product_options { get; set; }
		public Product_Variants[] product_variants { get; set; }
		/// <summary>
		/// Not part of the reply: set by the list calls to the caller's store key.
		/// </summary>
		public string apiPk { get; set; }
	}
	/// <summary>
	/// A wrapper around one array, so a variant is reached as
	/// product.product_variants[i].product_variant[j].
	/// </summary>
	public class Product_Variants
	{
		public Product_Variant[] product_variant { get; set; }
	}
	public class Product_Variant
	{
		public string id { get; set; }
		public string u_sku { get; set; }
		public Combinations[] combinations { get; set; }
	}
	public class Children
	{
		public string id { get; set; }
		public string sku { get; set; }
		public Combination[] combination { get; set; }
	}
	/// <summary>
	/// The same wrapping applies here: combinations[k].combination[m] yields one Combination,
	/// whereas Children.combination holds Combination items directly.
	/// </summary>
	public class Combinations
	{
		public Combination[] combination { get; set; }
	}
	public class Combination
	{
		/// <summary>
		/// option_id, option_value_id and value_id are separate properties. Whichever keys a reply
		/// sends get filled, and the others stay null.
		/// </summary>
		public string option_id { get; set; }
		public string option_value_id { get; set; }
		public string value_id { get; set; }
		public string name { get; set; }
	}
	public class Option
	{
		public string id { get; set; }
		public string name { get; set; }
		public Option_Item[] option_items { get; set; }
	}
	public class Option_Item
	{
		public string id { get; set; }
		public string name { get; set; }
	}
	public class warehouse
	{
		public string id { get; set; }
		public string name { get; set; }
	}
	/// <summary>
	/// One shipment of order.shipment.list.
	/// </summary>
	public class shipment
	{
		public string id { get; set; }
		public string shipment_provider { get; set; }
		/// <summary>
		/// Each tracking number carries its own carrier_id, so one shipment can list several
		/// numbers from different carriers.
		/// </summary>
		public ShipmentTrackingNumber[] tracking_numbers { get; set; }
	}
	public class ShipmentTrackingNumber
	{
		public string carrier_id { get; set; }
		public string tracking_number { get; set; }
	}
	public class Carrier_Info
	{
		public string id { get; set; }
		public string name { get; set; }
		/// <summary>
		/// A plain bool, so a missing key leaves it false.
		/// </summary>
		public bool active { get; set; }
	}
	public class Order
	{
		public string id { get; set; }
		public string order_id { get; set; }
		public OrderStatus status { get; set; }
		public Create_At create_at { get; set; }
		public Create_At modified_at { get; set; }
		public OrderAddress shipping_address { get; set; }
		public OrderAddress billing_address { get; set; }
		public OrderTotals totals { get; set; }
		public OrderAdditionalFields additional_fields { get; set; }
		public OrderProducts[] order_products { get; set; }
		public OrderCustomer customer { get; set; }
		/// <summary>
		/// Not part of the reply: set by the list calls from the store's credentials.
		/// </summary>
		public string store_Key { get; set; }
		public string apiStoreName { get; set; }
	}
	public class OrderStatus
	{
		public string name { get; set; }
	}
	public class OrderAddress
	{
		public string first_name { get; set; }
		public string last_name { get; set; }
		public string address1 { get; set; }
		public string address2 { get; set; }
		public string city { get; set; }
		public string postcode { get; set; }
		/// <summary>
		/// The state is an object, and its value is read as shipping_address.state.code.
		/// </summary>
		public OrderState state { get; set; }
	}
	public class OrderState
	{
		public string code { get; set; }
	}
	public class OrderTotals
	{
		public decimal? subtotal { get; set; }
		public decimal? tax { get; set; }
		public decimal? total { get; set; }
		public decimal? shipping { get; set; }
	}
	public class OrderAdditionalFields
	{
		public string financial_status { get; set; }
		public string fulfillment_status { get; set; }
		public Fulfillment[] fulfillments { get; set; }
	}
	public class Fulfillment
	{
		public string id { get; set; }
		public string status { get; set; }
		public string tracking_number { get; set; }
	}
	/// <summary>
	/// One line of an order's order_products array, with every amount nullable.
	/// </summary>
	public class OrderProducts
	{
		public string order_product_id { get; set; }
		public string product_id { get; set; }
		public string variant_id { get; set; }
		public decimal? price { get; set; }
		public decimal? quantity { get; set; }
		public decimal? total_price { get; set; }
		public decimal? tax_percent { get; set; }
		public decimal? tax_value { get; set; }
	}
	public class OrderCustomer
	{
		public string id { get; set; }
		public string email { get; set; }
		public string first_name { get; set; }
		public string last_name { get; set; }
	}
}
