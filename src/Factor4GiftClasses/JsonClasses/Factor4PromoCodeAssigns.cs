/*
 * Matches the promotionCodeAssignments object; its promotionCodeAssignment array holds the
 * individual assignments.
 */
using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	public class Factor4PromoCodeAssigns
	{
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Factor4PromoCodeAssign[] promotionCodeAssignment { get; set; }
	}
}
