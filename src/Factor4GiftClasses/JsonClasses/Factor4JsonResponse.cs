/*
 * Receives a deserialized reply. It reuses the request's header and customerInfo shapes and adds
 * result blocks such as identification, balances, promotions and errorMessage, each of which stays
 * null when the reply omits it.
 */
using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	/// <summary>
	/// object that represents the JSON response received from 64 Factor API
	/// </summary>
	public class Factor4JsonResponse
	{
		public Factor4StandardHeader standardHeader { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string requestId { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string cardNum { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string tranType { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Factor4Identification identification { get; set; }

		/// <summary>
		/// balances nests one level deeper, so per-currency entries are read from balances.balance.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Factor4Balances balances { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Factor4Promotions promotions { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Factor4PromoCodeAssigns promotionCodeAssignments { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Factor4CustomerInfo customerInfo { get; set; }

		/// <summary>
		/// accessCode is a non-nullable int, so a reply that omits it reads as 0, and Ignore never
		/// drops it when serializing.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int accessCode { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string hostMessage { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string printCode { get; set; }

		/// <summary>
		/// errorMessage stays null unless the reply contains an errorMessage object, so check it
		/// before reading rejection details.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public Factor4ErrorMessage errorMessage { get; set; }
	}
}
