/*
 * Maps customer contact details to and from JSON and serves as the customerInfo block on both the
 * request and the response. Every field is a string marked NullValueHandling.Ignore, so
 * serialization leaves out any field that is null. Only the fields a caller fills in are sent, and
 * an empty object is written if none are set.
 */
using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	public class Factor4CustomerInfo
	{
		/// <summary>
		/// "B" for buyer-provided info or "R" for recipient-provided info
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string customerType { get; set; }

		/// <summary>
		/// Name parts are separate strings, so a missing middleName is simply omitted rather than
		/// sent as an empty value.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string firstName { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string middleName { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string lastName { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string address1 { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string address2 { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string city { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string state { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string postal { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string country { get; set; }

		/// <summary>
		/// mailPref, phonePref and emailPref are free-form strings, so the code does not limit
		/// their values.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string mailPref { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string phone { get; set; }

		/// <summary>
		/// set 'Y' for mobile phone, set 'N' for landline; required if phone is provided
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string isMobile { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string phonePref { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string email { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string emailPref { get; set; }

		/// <summary>
		/// birthday and anniversary are declared as strings rather than DateTime, so callers choose
		/// and parse the date text themselves.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string birthday { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string anniversary { get; set; }

		/// <summary>
		/// gender is also free text; nothing here restricts it to set codes.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string gender { get; set; }
	}
}
