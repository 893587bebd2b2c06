/*
 * Carries a reply's error section as five plain strings; nothing here parses or checks the codes,
 * so any of them may be null when the reply leaves it out.
 */
using Newtonsoft.Json;

namespace EntityServices.Shift4Classes.Models
{
    public class ResultError
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string severity { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string longText { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string primaryCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string secondaryCode { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string shortText { get; set; }
    }
}
