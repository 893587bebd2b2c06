/*
 * Models a JSON record with id, email, names, mobile number, tags, free-form attributes, a
 * validity value, an error and created and updated stamps. Every member uses
 * NullValueHandling.Ignore, so null members are left out when written and JSON nulls are skipped
 * when read. Members are lowercase and unnamed in their attributes, so JSON keys equal the member
 * names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EntityServices.SakariUtils.Models
{
    public class Sakari_invalid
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
        public List<Sakari_tags> tags { get; set; }

        /// <summary>
        /// Typed object, so Json.NET fills it with whatever JSON arrives, as a JToken for objects
        /// and arrays.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object attributes { get; set; }

        /// <summary>
        /// Kept as a string, not a bool.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string valid { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_error error { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_date created { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_date updated { get; set; }
    }

}
