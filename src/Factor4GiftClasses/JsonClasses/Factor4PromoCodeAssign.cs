/*
 * Describes one promotion code assignment received inside promotionCodeAssignments. Every field is
 * a string and is omitted when null.
 */
using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	/// <summary>
	/// applies promotion code
	/// </summary>
	public class Factor4PromoCodeAssign
	{
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string code { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string name { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string description { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string externalId { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string classification { get; set; }

		/// <summary>
		/// earnedOn and expiresOn are strings rather than DateTime, so any date parsing is left to
		/// callers.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string earnedOn { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string expiresOn { get; set; }

		/// <summary>
		/// PropertyName maps the JSON key event onto eventField, because event is a reserved C#
		/// keyword.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore, PropertyName = "event")]
		public string eventField { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string seen { get; set; }
	}
}
