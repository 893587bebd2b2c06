/*
 * Lookup row for a transaction type: integer enum value, display text and inactive flag; Id is
 * omitted from JSON while 0.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;

	public class TransactionType
	{
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Id { get; set; }

		[JsonProperty("enumValue")]
		public int EnumValue { get; set; }

		[JsonProperty("display")]
		public string Display { get; set; }

		[JsonProperty("inactive")]
		public bool Inactive { get; set; }
	}
}
