/*
 * Describes the body of an outgoing transaction request, which Json.NET serializes under these
 * exact property names. Every property is skipped when null, so a caller sets only the sections a
 * given request needs and the rest never appear in the JSON.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EntityServices.Shift4Classes.Models
{
    public class RequestTransaction
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string dateTime { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public amount amount { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public clerk clerk { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public transaction transaction { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public cardResponse card { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public device device { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string> apiOptions { get; set; }
    }
}
