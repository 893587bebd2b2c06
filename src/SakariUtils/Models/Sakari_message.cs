/*
 * Models a message record as JSON: its id, linked contact and conversation, message text or
 * template, outgoing flag, phone number, price, segment count, read flag, status, attached media,
 * any error and created and updated stamps. Null members are left out when written and JSON nulls
 * are skipped when read. Keys equal the lowercase member names.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace EntityServices.SakariUtils.Models
{

    public class Sakari_message
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_contact contact { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_conversation conversation { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string message { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string template { get; set; }

        /// <summary>
        /// outgoing and read are held as strings, not bools, so their text is kept as it arrives.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string outgoing { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string phoneNumber { get; set; }

        /// <summary>
        /// price and segments are non-nullable decimals: never dropped by the null-handling
        /// attribute, and a JSON null is skipped on read, leaving 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal price { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal segments { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string read { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status { get; set; }

        /// <summary>
        /// Each entry is a Sakari_media holding one url.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Sakari_media> media { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_error error { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_date created { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_date updated { get; set; }
    }

}
