/*
 * Holds a reply's signature section as two strings, data and format, each omitted when null.
 */
using Newtonsoft.Json;

namespace EntityServices.Shift4Classes.Models
{
    public class signatureObject
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string data { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string format { get; set; }
    }
}
