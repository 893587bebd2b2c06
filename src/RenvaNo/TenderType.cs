/*
 * Lookup row holding a tender type name; Id is omitted from JSON while 0.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;

	public class TenderType
	{
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Id { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }
	}
}
