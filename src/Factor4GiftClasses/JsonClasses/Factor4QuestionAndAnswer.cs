using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	/// <summary>
	/// these can be set to code="" and answer="" if the account has had too many failed PIN
	/// attempts. i think we'll just drop them because I don't see us doing down this road...
	/// come to think of it I could probably do away with the Factor4Amount also because you
	/// can send these blank in  anything but a query request, but that's beside the point. 
	/// Newtonsoft should not serialize this so i left it here for reference
	/// </summary>
	public class Factor4QuestionAndAnswer
	{
		/// <summary>
		/// Both fields are left out when null. Empty strings are still sent as "".
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string code { get; set; }

		/// <summary>
		/// The answer is sent exactly as given.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string answer { get; set; }
	}
}
