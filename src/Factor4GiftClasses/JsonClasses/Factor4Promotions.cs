/*
 * Matches the nested promotions object; its promotion array holds each Factor4Promotion entry.
 */
using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	public class Factor4Promotions
	{
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Factor4Promotion[] promotion { get; set; }
	}
}
