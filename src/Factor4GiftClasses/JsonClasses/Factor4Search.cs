/*
 * Holds the lookup criteria sent as the request's search block.
 */
using Newtonsoft.Json;

namespace EntityServices.Factor4GiftClasses.JsonClasses
{
	public class Factor4Search
	{
		/// <summary>
		/// batchId is int? so that, unlike a plain int, it is dropped from the JSON when unset
		/// instead of written as 0.
		/// </summary>
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public int? batchId { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string batchReference { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string transactionId { get; set; }

		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public string approvalCode { get; set; }
	}
}
