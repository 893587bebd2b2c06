/*
 * Maps the reply side of the exchange: Json.NET fills resultWrapper, whose result list holds one
 * entry per returned result, each with optional credential, error, card, transaction and other
 * sections. Because null values are ignored, an absent key and an explicit JSON null both leave a
 * property null, so readers must null-check each section, including nested ones, before using it.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EntityServices.Shift4Classes.Models
{
    /// <summary>
    /// The class links no sections to each other: error and the other sections can all be set at
    /// once, or all left null.
    /// </summary>
    public class result
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string dateTime { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ResultCredential credential { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public serverObject server { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ResultError error { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public lighthouse lighthouse { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public amount amount { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public cardResponse card { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public customer customer { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public clerk clerk { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public device device { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<receiptObject> receipt { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public signatureObject signature { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public transactionReply transaction { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public universalTokenObject universalToken { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public brandTokenObject cardBrandToken { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string programId { get; set; }
    }

    public class serverObject
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    public class lighthouse
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string data { get; set; }
    }

    /// <summary>
    /// ErrorMessage and IsTimeOut sit beside the result list rather than inside it, and their
    /// Pascal-case names map to JSON keys spelled exactly that way.
    /// </summary>
    public class resultWrapper
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<result> result { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ErrorMessage { get; set; }
        /// <summary>
        /// A non-nullable bool is never null, so the Ignore setting has no effect here: it is
        /// always written, and it stays false when the key is absent.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool IsTimeOut { get; set; }
    }
}
