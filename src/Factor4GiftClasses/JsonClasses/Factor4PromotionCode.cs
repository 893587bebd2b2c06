using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	/// <summary>
	/// code is something we can provide because it's preset on our cards, quantity is blank,
	/// and redeem is 0 because we can always assume promotion codes will be sent with a
	/// transaction
	/// </summary>
	public class Factor4PromotionCode
	{
		/// <summary>
		/// string of characters that will be promotion code if it's on our end...don't know
		/// what this can be at this time
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string code { get; set; }

		/// <summary>
		/// number of codes to print...would pertain to a mass print I imagine...don't see
		/// this being anything we would ever use.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int quantity { get; set; }

		/// <summary>
		/// if set to true then the promotion code(s) is to be assigned...default would be 
		/// to set this to false
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public bool redeem { get; set; }
	}
}
