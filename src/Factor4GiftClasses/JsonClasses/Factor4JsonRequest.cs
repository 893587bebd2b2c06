/*
 * Gathers the sections of one outgoing request into a single object for Newtonsoft to serialize.
 * Every section except standardHeader is skipped when null, so a request carries only the blocks
 * the caller sets.
 */
using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	/// <summary>
	/// object that represents the JSON request that is going to be sent to 64 Factor API
	/// </summary>
	public class Factor4JsonRequest
	{
		/// <summary>
		/// There is no NullValueHandling attribute here, so a null header is still written as an
		/// explicit null.
		/// </summary>
		public Factor4StandardHeader standardHeader { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Factor4Account account { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string activating { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Factor4Amount amount { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Factor4PromotionCode promotionCodes { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Factor4QuestionAndAnswer[] questionAndAnswers { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Factor4CustomerInfo customerInfo { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Factor4Search search { get; set; }
	}
}
