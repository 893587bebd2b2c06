/*
 * Lookup row pairing a status name with an integer enum value; Id is omitted from JSON while 0.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;

	public class OrderStatus
	{
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Id { get; set; }

		[JsonProperty("enumValue")]
		public int EnumValue { get; set; }

		[JsonProperty("statusName")]
		public string StatusName { get; set; }
	}
}
