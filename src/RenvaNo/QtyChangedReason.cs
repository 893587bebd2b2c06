/*
 * Lookup row for a quantity-change reason: name, description and integer enum value; Id is omitted
 * from JSON while 0.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;

	public class QtyChangedReason
	{
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Id { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }

		[JsonProperty("description")]
		public string Description { get; set; }

		[JsonProperty("enumValue")]
		public int EnumValue { get; set; }
	}
}
