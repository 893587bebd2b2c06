/*
 * Holds the three fields of a token request as plain strings; Json.NET uses the snake_case
 * property names as the JSON keys, so renaming a property changes its key.
 */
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
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Net.Http.Formatting;

namespace EntityServices.SakariUtils.Models
{
    public class SakariAuthData
    {
        public string grant_type { get; set; }

        public string client_id { get; set; }

        public string client_secret { get; set; }
    }
}
