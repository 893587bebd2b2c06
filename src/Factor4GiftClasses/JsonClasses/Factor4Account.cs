using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	/// <summary>
	/// account info...programId is provided by your account executive (the folks you
	/// normally deal with at wherever you got the cards from) and accountId is the card
	/// number. the accountIdType, accountIdSuffix, pin, and entryType properties are
	/// optional as are most of the other things in here...don't send them unless they're
	/// needed as indicated by the docs.
	/// </summary>
	public class Factor4Account
	{
		/// <summary>
		/// Both fields lack the ignore setting, so they are always written, as JSON null when
		/// unset.
		/// </summary>
		public string programId { get; set; }
		public string accountId { get; set; }

		/// <summary>
		/// Optional account fields below are left out of the JSON entirely when null, so unset
		/// means not sent.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string accountIdType { get; set; }

		/// <summary>
		/// Nullable int so that "not set" can be omitted. A plain int would always send 0.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? accountIdSuffix { get; set; }

		/// <summary>
		/// Held as text, like accountId, so a PIN's leading zeros are sent as entered.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string pin { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string entryType { get; set; }
	}
}
