using Newtonsoft.Json;
using System;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	/// <summary>
	/// transactionId comes from the 64 Factor API interface, approvalCode is the 64 API
	/// response code and demonstration basically comes back as "N" but you can'r really
	/// do much with that as far as I can tell. earlier I thought we could potentially use
	/// it to simulate transactions without negatively impacting card balances, but it 
	/// just goes ahead and burns the card or makes a sale anyway. weird.
	/// </summary>
	public class Factor4Identification
	{
		/// <summary>
		/// Response block. Fields the service leaves out stay null, apart from expirationDate.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string transactionId { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string approvalCode { get; set; }

		/// <summary>
		/// Comes back as "N" and is kept as text.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string demonstration { get; set; }

		/// <summary>
		/// DateTime is not nullable, so an absent date reads back as DateTime.MinValue, not null.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public DateTime expirationDate { get; set; }
	}
}
