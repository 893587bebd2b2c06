/*
 * Maps JSON returned by the service into typed objects, and also supplies the contact and filter
 * shapes that SakariMessageRequest sends. SakariResponseJson is the root: it can hold a token
 * pair, or a success value with a Sakari_data payload, and each nested class covers one
 * sub-object. Every property ignores nulls, so absent or null JSON fields leave the defaults in
 * place, and null properties are left out when serializing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EntityServices.SakariUtils.Models
{
    /// <summary>
    /// A single type serves both token replies and data replies; whichever fields the JSON lacks
    /// stay null.
    /// </summary>
    public class SakariResponseJson
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string access_token { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string token_type { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string success { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_data data { get; set; }
    }
    public class Sakari_data
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string jobId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_job job { get; set; }

        /// <summary>
        /// For these value-type counts, ignoring nulls means a JSON null leaves the property at 0
        /// instead of failing conversion; when serializing they are always written, since an int is
        /// never null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int requested { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int valid { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal estimatedPrice { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Sakari_message> messages { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int batches { get; set; }

        /// <summary>
        /// Declared as object, so Json.NET fills it with a JToken such as a JObject or JArray, or
        /// with a primitive, and callers must inspect its runtime type.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Object invalid { get; set; }
    }
    public class Sakari_contact
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string email { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string firstName { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string lastName { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_mobile mobile { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_tags tags { get; set; }
    }

    public class Sakari_conversation
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }
    }

    public class Sakari_date
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string at { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_dateBy created { get; set; }
    }

    public class Sakari_dateBy
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string source { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string subSource { get; set; }
    }

    public class Sakari_error
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string description { get; set; }
    }

    public class Sakari_filters
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string> tags { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string> attributes { get; set; }
    }

    public class Sakari_group
    {
        /// <summary>
        /// Named Id with a capital letter, so serializing writes the key "Id"; reading also matches
        /// "id", because Json.NET falls back to case-insensitive name matching.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Id { get; set; }
    }
}
