/*
 * Stores a named layout for a control as an XML string, with a report display name and timestamps.
 */
namespace EntityServices.RenvaNo
{
	using System;
	using Newtonsoft.Json;

	public class Layout
	{
		/// <summary>
		/// Left out of serialized JSON while 0, so a layout without an id goes out with no id key.
		/// </summary>
		[JsonProperty("layoutId", DefaultValueHandling = DefaultValueHandling.Ignore)]
		public int LayoutId { get; set; }

		[JsonProperty("layoutName")]
		public string LayoutName { get; set; }

		[JsonProperty("controlName")]
		public string ControlName { get; set; }

		[JsonProperty("reportDisplayName")]
		public string ReportDisplayName { get; set; }

		[JsonProperty("layoutXML")]
		public string LayoutXML { get; set; }

		[JsonProperty("createDate")]
		public DateTime CreateDate { get; set; }

		[JsonProperty("modifyDate")]
		public DateTime ModifyDate { get; set; }
	}
}
