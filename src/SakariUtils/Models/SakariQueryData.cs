/*
 * Carries the version, access token, account id and query type for a request that has no message
 * body, matching the first four properties of SakariPostData.
 */
using System;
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
    public class SakariQueryData
    {
        public string Version { get; set; } = "v1";

        public string AccessToken { get; set; }

        public string AccountId { get; set; }

        public string QueryType { get; set; }
    }
}
