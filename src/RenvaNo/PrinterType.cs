/*
 * Lookup row for a printer type name and its enabled flag; Id is omitted from JSON while 0.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;

	public class PrinterType
	{
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Id { get; set; }

		[JsonProperty("typeName")]
		public string TypeName { get; set; }

		[JsonProperty("isEnabled")]
		public bool IsEnabled { get; set; }
	}
}
