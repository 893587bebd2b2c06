/*
 * Describes an outgoing message request and the envelope that carries it, with SakariPostData
 * pairing version, access token, account id and query type with a SakariMessageRequest body. Every
 * body property ignores nulls, so only the parts a caller actually sets reach the serialized JSON.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Transactions;
using System.Windows;
using System.Windows.Forms;
using System.Web.Security;
using System.Data.SqlClient;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EntityServices.SakariUtils.Models
{
    /// <summary>
    /// Any subset of these may be set; a null list or string is dropped from the output rather than
    /// written as null, while an empty list is still written, as [].
    /// </summary>
    public class SakariMessageRequest
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string> conversations { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Sakari_contact> contacts { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Sakari_filters> filters { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Sakari_phonefilter phoneNumberFilter { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string template { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Sakari_media> media { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string conversationStrategy { get; set; }
    }
    public class SakariPostData
    {
        /// <summary>
        /// Starts as "v1" on every new instance, so a caller need not set it;
        /// SakariQueryData.Version has the same default.
        /// </summary>
        public string Version { get; set; } = "v1";

        public string AccessToken { get; set; }

        public string AccountId { get; set; }

        public string QueryType { get; set; }

        public SakariMessageRequest MessageRequest { get; set; }

    }
}
