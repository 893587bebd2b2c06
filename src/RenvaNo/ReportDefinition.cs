/*
 * Saves a named report with its layout and filter properties held as strings.
 */
namespace EntityServices.RenvaNo
{
	using System;
	using Newtonsoft.Json;

	public class ReportDefinition
	{
		[JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int Id { get; set; }

		[JsonProperty("reportName")]
		public string ReportName { get; set; }

		[JsonProperty("reportLayout")]
		public string ReportLayout { get; set; }

		[JsonProperty("filterProps")]
		public string FilterProps { get; set; }

		[JsonProperty("created", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public DateTime Created { get; set; }

		/// <summary>
		/// Nullable; null is left out of serialized JSON, as are Created at DateTime.MinValue and
		/// Id at 0.
		/// </summary>
		[JsonProperty("updated", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public DateTime? Updated { get; set; }
	}
}
