/*
 * Lookup row for a quantity type: name, description and integer enum value; Id is omitted from
 * JSON while 0.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;

	public class QuantityType
	{
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Id { get; set; }

		[JsonProperty("qtyName")]
		public string QtyName { get; set; }

		[JsonProperty("description")]
		public string Description { get; set; }

		[JsonProperty("enumValue")]
		public int EnumValue { get; set; }
	}
}
