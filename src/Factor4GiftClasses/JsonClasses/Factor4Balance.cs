using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	/// <summary>
	/// valueCode is provided by the 64 Factor API interface and amount is the known balance
	/// of the card referenced in the request. the difference and exchangeRate properties
	/// are for foreign currencies and the demo interface always sets them to 0 and -1
	/// respectively.
	/// </summary>
	public class Factor4Balance
	{
		/// <summary>
		/// value is balance is being returned in...the currencyCode; e.g.: USD
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string valueCode { get; set; }

		/// <summary>
		/// the valueCode (e.g.: USD) balance amount as a decimal number
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public decimal amount { get; set; }

		/// <summary>
		/// decimal is not nullable, so the ignore setting never applies. An absent value reads back
		/// as 0.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public decimal difference { get; set; }

		/// <summary>
		/// Same as difference: always present after deserializing, 0 when the response omits it.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public decimal exchangeRate { get; set; }
	}
}
