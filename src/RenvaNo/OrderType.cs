/*
 * Lookup row for an order type: description, integer enum value and inactive flag; Id is omitted
 * from JSON while 0.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;

	public class OrderType
	{
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Id { get; set; }

		[JsonProperty("description")]
		public string Description { get; set; }

		[JsonProperty("enumValue")]
		public int EnumValue { get; set; }

		[JsonProperty("inactive")]
		public bool Inactive { get; set; }
	}
}
