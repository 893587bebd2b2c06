using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	/// <summary>
	/// valueCode is provided by the 64 Factor API interface and enteredAmount is the
	/// balance being added to an existing card or the starting balance of a new card.
	/// </summary>
	public class Factor4Amount
	{
		/// <summary>
		/// number of valueCode currency units to either add to an existing card or to set
		/// as the balance on a new card. valueCode is what the units refers to like USD.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public decimal enteredAmount { get; set; }

		/// <summary>
		/// the valueCode value that pertains to the transaction like "USD"
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string valueCode { get; set; }

		/// <summary>
		/// tenderType value that represents the buyer's payment type like CA for cash,
		/// this is strictly used for reporting or tender limitations. tenders, no sense
		/// sending it if they're not needed.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string tenderType { get; set; }

		/// <summary>
		/// if policy allows, this flag must be set to "Y" to allow it to move to negative.
		/// if we ever do need to use this, note that setting nsfAllowed to "Y" authorizes
		/// the account to go negative without limit and therefore allows someone to (or
		/// potentially)set it as "Y" for a single transaction valued at a trillion dollars,
		/// making them rich beyond the dreams of avarice - just saying. remember you
		/// don't need to include this thing in the request so safer (for them) to not use
		/// instead of requiring it to be set to "N" on all other transactions to not allow
		/// negative balances.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string nsfAllowed { get; set; }
	}
}
