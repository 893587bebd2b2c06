/*
 * Models a job record as JSON: id, status, estimated price, price text, invalid entries and
 * created and updated stamps, with null members omitted and keys equal to member names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EntityServices.SakariUtils.Models
{

    public class Sakari_job
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }

        /// <summary>
        /// Non-nullable decimal, so the null-handling attribute never drops it on write; a JSON
        /// null is skipped on read, leaving 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal estimatedPrice { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string price { get; set; }

        /// <summary>
        /// Elements are untyped, so each arrives as a Json.NET token rather than a model class.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<object> invalid { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_date created { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_date updated { get; set; }
    }

}
