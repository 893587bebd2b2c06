/*
 * Names a printer layout, its enabled flag and an integer printer type id; Id is omitted from JSON
 * while 0.
 */
namespace EntityServices.RenvaNo
{
	using Newtonsoft.Json;

	public class PrinterLayout
	{
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Id { get; set; }

		[JsonProperty("name")]
		public string Name { get; set; }

		[JsonProperty("isEnabled")]
		public bool IsEnabled { get; set; }

		[JsonProperty("printerTypeId")]
		public int PrinterTypeId { get; set; }
	}
}
