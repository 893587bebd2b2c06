using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	/// <summary>
	/// object that represents standard header that must appear on all 64 Factor API
	/// requests. requestId will need to change in between transactions at all times.
	/// </summary>
	public class Factor4StandardHeader
	{
		/// <summary>
		/// system id assigned to the client
		/// </summary>
		public string systemId { get; set; }

		/// <summary>
		/// No ignore setting on this or the fields around it, so they are always written, as JSON
		/// null when unset.
		/// </summary>
		public string clientId { get; set; }

		/// <summary>
		/// id of the location the transaction originates from. it should not be left blank
		/// or you'll probably get a "forbidden location" response because this is what they
		/// use to keep people from using our info for any other purposes.
		/// </summary>
		public string locationId { get; set; }

		/// <summary>
		/// not sure exactly how to use this field but it can't be left blank, it's pretty
		/// obvious that it is a terminal id so the client had better have this set up
		/// somehow and i guess the true intent is to use a terminal id that ensures that
		/// all locations are really not able to use the api for transactions not meant
		/// for them. it's always set to 001 on the demo
		/// </summary>
		public string terminalId { get; set; }

		/// <summary>
		/// date and time transaction takes place for log purposes
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string terminalDateTime { get; set; }

		/// <summary>
		/// good practice to change this for every transaction request but will probably
		/// not get used at least not in the way i'm setting it up as far as i can tell for
		/// now...this doesn't handle roll over, it would have to start over from 1 at some point
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string requestId { get; set; }

		/// <summary>
		/// the language the request originates from, this is ISO standard. this is the
		/// property that determines how higher variance character sets gets handled. the
		/// field is NOT optional so make sure this is set to something otherwise the browser
		/// treats that the same as if not included in the JSON request and thus the response
		/// is the same as if the value were misspelled - they just throw back "malformed 
		/// request".
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string localeId { get; set; }

		/// <summary>
		/// not sure when this would get used as we won't ever be dealing with card certificates
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string initiatorType { get; set; }

		/// <summary>
		/// 64 factor api integration auth id, value should be stored (probably in Dup) for which
		/// location id the transaction originates from. it might differ per channel, e.g. for
		/// phone orders
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string initiatorId { get; set; }

		/// <summary>
		/// 64 factor api integration auth password, passed for authentication...again will need
		/// whch value from dup
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string initiatorPassword { get; set; }

		/// <summary>
		/// Not really sure what to put in this string but basically it's something that has to
		/// be here. The options I chased down were a company id a something something, couldn't
		/// ever find instructions in the doc as to how to set this, I have just been using the
		/// company id after asking which I should use, but the id has to be registered with
		/// 64 Factor anyway and I got that value from my dup http request form.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string externalId { get; set; }

		/// <summary>
		/// this gets filled in their response, this would be the batch they assigned to print together
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string batchId { get; set; }

		/// <summary>
		/// Left out when null, like most header fields. The service may fill it in its response.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string batchReferenceId { get; set; }

		/// <summary>
		/// "retail" for API integration, "phone" for over-the-phone 64 Factor App
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string channel { get; set; }

		/// <summary>
		/// used to designate which department the orderer came from (in those cases where
		/// we'd be routing a call directly; e.g.: fulfillment, ccenters, outbound, etc.)
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string subChannel { get; set; }

		/// <summary>
		/// seems like a sent response so yeah, for success it seem to always be 0
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string status { get; set; }
	}
}
