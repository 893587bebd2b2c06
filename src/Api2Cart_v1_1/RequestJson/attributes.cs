/*
 * Carries one attribute's name, value and optional price for a request body; Newtonsoft.Json
 * leaves out any member that is null when serializing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EntityServices.Api2Cart_v1_1.RequestJson
{
    public class attributes
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

        public string attribute_name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

        public string attribute_value { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]

        public decimal? attribute_price { get; set; }
    }
}
