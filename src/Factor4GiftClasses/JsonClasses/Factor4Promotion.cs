/*
 * Describes one promotion from the reply's promotions.promotion array, with code, name,
 * description and type as plain strings, each left out when null.
 */
using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	public class Factor4Promotion
	{
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string code { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string name { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string description { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string type { get; set; }
	}
}
