/*
 * Holds one tag and its visibility; visible is a non-nullable bool, so it is always written.
 */
using Newtonsoft.Json;

namespace EntityServices.SakariUtils.Models
{
    public class Sakari_tags
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string tag { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool visible { get; set; }
    }

}
