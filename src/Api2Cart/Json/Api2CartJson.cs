namespace EntityServices.Api2Cart.Json
{
	/// <summary>
	/// The envelope of every api2cart reply: return_code 0 means success. product is filled only
	/// where a caller renames "result" to "product" before reading (product.info).
	/// </summary>
	public class response
	{
		public int return_code { get; set; }
		public string return_message { get; set; }
		public Result result { get; set; }
		public Pagination pagination { get; set; }
		public Product product { get; set; }
	}
	/// <summary>
	/// The result object; each method fills only the fields it returns.
	/// </summary>
	public class Result
	{
		public Product[] product { get; set; }
		public Attributes[] attribute { get; set; }
		public Children[] children { get; set; }
		public Order[] order { get; set; }
		public Option[] option { get; set; }
		public Stores_Info[] stores_info { get; set; }
		public supported_carts[] supported_carts { get; set; }
		public string product_id { get; set; }
		public string option_id { get; set; }
		public string option_value_id { get; set; }
		public string manufacturer_id { get; set; }
		public string product_variant_id { get; set; }
		public string shipment_id { get; set; }
		public string updated_items { get; set; }
	}
	/// <summary>
	/// Cursor paging: next is empty on the last page.
	/// </summary>
	public class Pagination
	{
		public string previous { get; set; }
		public string next { get; set; }
	}
	/// <summary>
	/// A timestamp object of the reply: the date as text and its format.
	/// </summary>
	public class Create_At
	{
		public string value { get; set; }
		public string format { get; set; }
	}
	public class Product
	{
		public string id { get; set; }
		public string name { get; set; }
		public string description { get; set; }
		public string u_model { get; set; }
		public string u_sku { get; set; }
		public decimal? price { get; set; }
		public decimal? quantity { get; set; }
		public Product_Options[] product_options { get; set; }
		public Product_Variants[] product_variants { get; set; }
		/// <summary>
		/// Not part of the reply: set by the list calls to the caller's store key.
		/// </summary>
		public string apiPk { get; set; }
		/// <summary>
		/// Not part of the reply: set by the find calls to the provider's cart type.
		/// </summary>
		public string apiStoreName { get; set; }
	}
	public class Product_Options
	{
		public Option[] option { get; set; }
	}
	public class Product_Variants
	{
		public Product_Variant[] product_variant { get; set; }
	}
	public class Product_Variant
	{
		public string id { get; set; }
		public string name { get; set; }
		public string u_sku { get; set; }
		public string u_model { get; set; }
		public decimal? quantity { get; set; }
		public Combinations[] combinations { get; set; }
	}
	/// <summary>
	/// A child item (variant) from product.child_item.list.
	/// </summary>
	public class Children
	{
		public string id { get; set; }
		public string parent_id { get; set; }
		public string sku { get; set; }
		public string u_model { get; set; }
		public string name { get; set; }
		public decimal? quantity { get; set; }
		public Combination[] combination { get; set; }
	}
	public class Combinations
	{
		public Combination[] combination { get; set; }
	}
	public class Combination
	{
		public string value_id { get; set; }
		public string name { get; set; }
	}
	public class Option
	{
		public string name { get; set; }
		public Option_Value[] option_value { get; set; }
	}
	public class Option_Value
	{
		public Value[] value { get; set; }
	}
	/// <summary>
	/// One value of a product option.
	/// </summary>
	public class Value
	{
		public string id { get; set; }
		public string value { get; set; }
	}
	public class Order
	{
		public string id { get; set; }
		public string order_id { get; set; }
		public Order_Status status { get; set; }
		public Create_At create_at { get; set; }
		public Create_At modified_at { get; set; }
		public Order_Customer customer { get; set; }
		public Order_Address shipping_address { get; set; }
		public Order_Address billing_address { get; set; }
		public Order_Totals totals { get; set; }
		public Order_Product[] order_products { get; set; }
		/// <summary>
		/// Not part of the reply: set by the list calls from the store's credentials.
		/// </summary>
		public string store_Key { get; set; }
		public string apiStoreName { get; set; }
	}
	public class Order_Status
	{
		public string id { get; set; }
		public string name { get; set; }
	}
	public class Order_Customer
	{
		public string id { get; set; }
		public string email { get; set; }
		public string first_name { get; set; }
		public string last_name { get; set; }
	}
	public class Order_Address
	{
		public string first_name { get; set; }
		public string last_name { get; set; }
		public string address1 { get; set; }
		public string address2 { get; set; }
		public string city { get; set; }
		public string postcode { get; set; }
		public AddressState state { get; set; }
	}
	public class Order_Totals
	{
		public decimal? subtotal { get; set; }
		public decimal? tax { get; set; }
		public decimal? shipping { get; set; }
		public decimal? total { get; set; }
	}
	/// <summary>
	/// One line of an order.
	/// </summary>
	public class Order_Product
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
	public class Stores_Info
	{
		public Store_Info[] store_info { get; set; }
	}
	public class Store_Info
	{
		public Carrier_Info[] carrier_info { get; set; }
	}
	public class supported_carts
	{
		public cart[] cart { get; set; }
	}
}
