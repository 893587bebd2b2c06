/*
 * Defines the transaction sections on both sides of the exchange: transaction is sent inside a
 * request, and transactionReply comes back inside a result. avsObject and transactionAmex nest
 * inside transactionReply, and universalTokenObject is a section of a result. Every property is a
 * string or a nested object ignored when null, so only populated values are serialized and missing
 * reply keys stay null.
 */
using Newtonsoft.Json;

namespace EntityServices.Shift4Classes.Models
{
    /// <summary>
    /// All four fields are kept as raw strings, so callers compare them as text rather than as
    /// booleans.
    /// </summary>
    public class avsObject
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string postalCodeVerified { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string result { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string streetVerified { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string valid { get; set; }
    }

    public class transaction
    {
        /// <summary>
        /// Because source is set to "10" on construction, it is written in every request unless a
        /// caller sets it to null. When Json.NET deserializes through this constructor, a JSON
        /// value replaces "10", while a JSON null is ignored and leaves "10" in place.
        /// </summary>
        public transaction() => source = "10";

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string invoice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public purchaseCard purchaseCard { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string notes { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string businessDate { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public cardOnFileObject cardOnFile { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string source { get; set; }
    }

    public class transactionAmex
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string propertyCode { get; set; }
    }

    /// <summary>
    /// A reply can nest another transactionReply under transaction, and Json.NET fills it
    /// recursively to whatever depth the JSON has. The inner and outer levels are separate objects
    /// whose fields are never merged.
    /// </summary>
    public class transactionReply
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string authorizationCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string authSource { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public hostResponseObject hostResponse { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public transactionReply transaction { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string invoice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string responseCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string retrievalReference { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string saleFlag { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public transactionAmex amex { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public avsObject avs { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public cardOnFileObject cardOnFile { get; set; }
    }

    public class universalTokenObject
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string value { get; set; }
    }

}
