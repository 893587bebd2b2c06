/*
 * Lookup row holding one return reason description; Id is omitted from JSON while 0.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;

	public class ReturnReason
	{
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Id { get; set; }

		[JsonProperty("reasonDescription")]
		public string ReasonDescription { get; set; }
	}
}
