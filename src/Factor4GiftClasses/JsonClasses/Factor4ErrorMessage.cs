using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	/// <summary>
	/// error message info for rejected transaction returned from the 64 Factor API
	/// </summary>
	public class Factor4ErrorMessage
	{
		/// <summary>
		/// All fields are optional. A response without an error leaves errorMessage itself null.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string rejectionId { get; set; }

		/// <summary>
		/// Compared as a string, so leading zeros and case matter.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string errorCode { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string briefMessage { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string inDepthMessage { get; set; }
	}
}
