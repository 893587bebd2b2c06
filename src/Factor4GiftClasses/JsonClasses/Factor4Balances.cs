/*
 * Matches the nested balances object; its balance array holds Factor4Balance entries.
 */
using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	public class Factor4Balances
	{
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Factor4Balance[] balance { get; set; }
	}
}
