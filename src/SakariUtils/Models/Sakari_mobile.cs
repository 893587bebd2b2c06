/*
 * Holds a mobile number and its country as strings; null members are left out of the JSON.
 */
using Newtonsoft.Json;

namespace EntityServices.SakariUtils.Models
{
    public class Sakari_mobile
    {

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string country { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string number { get; set; }
    }

}
