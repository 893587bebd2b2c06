/*
 * Holds one media URL used in Sakari_message.media; a null url is left out of the JSON.
 */
using Newtonsoft.Json;

namespace EntityServices.SakariUtils.Models
{
    public class Sakari_media
    {

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string url { get; set; }
    }

}
