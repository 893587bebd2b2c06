/*
 * Wraps a single Sakari_group under the key group, omitted when null.
 */
using Newtonsoft.Json;

namespace EntityServices.SakariUtils.Models
{
    public class Sakari_phonefilter
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_group group { get; set; }
    }
}
