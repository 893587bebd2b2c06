/*
 * Plain data classes describing cart-API records: product attributes with their values and extra
 * settings, advanced prices, address country and state, carrier info, cart descriptors and FTP
 * connection parameters. Attributes nests arrays of AttributeValue and Additional_Attributes, and
 * Advanced_Price nests Create_At for its start and expire times. No class has behaviour; each is
 * filled and read only through public auto-properties whose names carry no JsonProperty
 * attributes, so under Newtonsoft's default naming each name is its JSON key.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace EntityServices.Api2Cart.Json
{
	/// <summary>
	/// Most settings here are strings, so flag values such as is_searchable keep whatever text
	/// arrives and must be parsed by the reader. price is the only typed number, and a missing key
	/// leaves it at 0.
	/// </summary>
	public class Additional_Attributes
	{
		public string is_global { get; set; }
		public string apply_to { get; set; }
		public string note { get; set; }
		public string is_unique { get; set; }
		public string is_searchable { get; set; }
		public string is_filterable { get; set; }
		public string is_comparable { get; set; }
		public string is_filterable_in_search { get; set; }
		public string is_visible_in_advanced_search { get; set; }
		public string is_used_for_promo_rules { get; set; }
		public string is_used_for_price_rules { get; set; }
		public string is_html_allowed_on_front { get; set; }
		public string is_configurable { get; set; }
		public string used_for_sort_by { get; set; }
		public string used_in_product_listing { get; set; }
		public string provider_code { get; set; }
		public string code { get; set; }
		/// <summary>
		/// Id is the only capitalized name in this class. Newtonsoft matches property names
		/// case-insensitively when reading, so an incoming id key still lands here.
		/// </summary>
		public string Id { get; set; }
		public decimal price { get; set; }
		public string carrier_identifier { get; set; }
	}
}
namespace EntityServices.Api2Cart.Json
{
	public class AddressCountry
	{
		public string code2 { get; set; }
		public string code3 { get; set; }
		public string name { get; set; }
	}
}
namespace EntityServices.Api2Cart.Json
{
	public class AddressState
	{
		public string code { get; set; }
		public string name { get; set; }
	}
}
namespace EntityServices.Api2Cart.Json
{
	public class Advanced_Price
	{
		public string id { get; set; }
		public string value { get; set; }
		public string avail { get; set; }
		public string group_id { get; set; }
		public string quantity_from { get; set; }
		public Create_At start_time { get; set; }
		public Create_At expire_time { get; set; }
		/// <summary>
		/// Open-ended maps for keys the fixed properties do not cover; they stay null when the
		/// source has none.
		/// </summary>
		public Dictionary<string, string> additional_fields { get; set; }
		public Dictionary<string, string> custom_fields { get; set; }
	}
}
namespace EntityServices.Api2Cart.Json
{
	using Newtonsoft.Json;
	using System.Collections.Generic;

	public class Attributes
	{
		public string attribute_id { get; set; }
		public string code { get; set; }
		public string type { get; set; }
		public string name { get; set; }
		public string[] default_values { get; set; }
		public string position { get; set; }
		public string visible { get; set; }
		public string required { get; set; }
		public string system { get; set; }
		/// <summary>
		/// Each attribute carries its selectable values and its extra settings as arrays, which are
		/// null when absent.
		/// </summary>
		public AttributeValue[] values { get; set; }
		public string lang_id { get; set; }
		public string store_id { get; set; }
		public string value { get; set; }
		public string attribute_group { get; set; }
		public string product_id { get; set; }
		public Additional_Attributes[] additional_attributes { get; set; }
		public Dictionary<string, string> additional_fields { get; set; }
		public Dictionary<string, string> custom_fields { get; set; }
	}
}
namespace EntityServices.Api2Cart.Json
{
	public class AttributeValue
	{
		public string id { get; set; }
		public string code { get; set; }
		public string value { get; set; }
		public string avail { get; set; }
		public string position { get; set; }
	}
}
namespace EntityServices.Api2Cart.Json
{
	public class Carrier_Info
	{
		public string id { get; set; }
		public string name { get; set; }
		/// <summary>
		/// A bool, unlike the string flags elsewhere, so a missing key reads as false.
		/// </summary>
		public bool active { get; set; }
	}
}
namespace EntityServices.Api2Cart.Json
{
	public class cart
	{
		public string cart_id { get; set; }
		public string cart_name { get; set; }
		public string cart_versions { get; set; }
	}
}
namespace EntityServices.Api2Cart.Json
{
	public class Cart_Params
	{
		public string ftp_host { get; set; }
		public string ftp_port { get; set; }
		public string ftp_user { get; set; }
		public string ftp_password { get; set; }
		public string ftp_store_dir { get; set; }
	}
}
