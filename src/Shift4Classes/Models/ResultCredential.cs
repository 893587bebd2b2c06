/*
 * Holds the access token returned in a reply's credential section, omitted when null.
 */
using Newtonsoft.Json;

namespace EntityServices.Shift4Classes.Models
{
    public class ResultCredential
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string accessToken { get; set; }
    }
}
