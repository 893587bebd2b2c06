/*
 * Sends requests to the cart API over HTTP and returns the raw response text. Each call first
 * builds a URL in the shared Query field from a base address, the lowercased method name and the
 * data format. It then adds the API and store keys either as query parameters (initRequest,
 * initRequest_v1_1) or in a POST body (initRequest_POST). Queries containing escaped attribute or
 * tracking-number lists are partly decoded by fixHtmlEncoding before sending. hideKeys masks both
 * keys in console and trace output, and writeLog records the most recent Query, so a request must
 * have been built first.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Collections.Specialized;
using System.Web;
using System.IO;

using RT2_5.Models.Interfaces;


namespace EntityServices.Api2Cart
{

    public class a2cSimpleConnector
    {

        /// <summary>
        /// Base addresses are read from settings on each access; the method name is appended with
        /// no separator, so the base string must end where a method name can follow.
        /// </summary>
        private static string APICART_URL => EntityDevSettings.Default.Api2Cart_BaseUrl_v1_0;
        private static string APICART_URL_V1_1 => EntityDevSettings.Default.Api2Cart_BaseUrl_v1_1;
        private string StoreKey;
        private string ApiKey;
        private string DataFormat;
        private WebRequest Client;
        /// <summary>
        /// Rebuilt by every BuildQueryString call and left holding the last request's URL, which
        /// writeLog reads; calls sharing one instance overwrite it.
        /// </summary>
        private StringBuilder Query;

        private const string fileLog = "logs.csv";


        /// <summary>
        /// Represents a class for accessing the API from applications written in .NET.
        /// </summary>
        /// <param name="StoreKey">You can find your store unique ID on the. <c>Api Access</c> page.</param>
        /// <param name="ApiKey">You can generate a new API KEY or change the permissions of an already generated key on the <c>Account Details</c> page .</param>
        /// <param name="DataFormat">Represents the response data format</param>
        public a2cSimpleConnector(string StoreKey, string ApiKey, string DataFormat = "json")
        {
            this.StoreKey = StoreKey;
            this.ApiKey = ApiKey;
            // A null format stays null and then adds nothing after the '.' in the URL.
            this.DataFormat = DataFormat?.ToLower();
        }

        /// <summary>
        /// Allows you to call any API method that is available via the Universal SDK. 
        /// </summary>
        /// <param name="MethodName">Represents the name of the request.</param>
        /// <param name="arguments">Represents a request parameters.</param>
        public StringBuilder initRequest(string MethodName, Dictionary<string, string> arguments, ILoggingService logger, string loggingLevel)
        {
            Console.WriteLine(">>> Start Init Request...");

            BuildQueryString(MethodName.ToLower(), arguments);
            var param = Query.ToString();
            // HttpUtility encodes the brackets, '=' and '&' inside a pre-joined attributes or
            // tracking_numbers value, giving "attributes=attributes%5bSize%5d..."; decoding turns
            // them back into real separators.
            if (param.Contains("attributes=attributes") | param.Contains("tracking_numbers=tracking_numbers"))
                param = fixHtmlEncoding(param);
            // Checked against the whole URL, which contains the method name; removing
            // "attributes=" leaves the first fragment as "attributes[Size][L]=0" instead of a
            // parameter named attributes.
            if (param.Contains("product.variant.add"))
                param = param.Replace("attributes=attributes", "attributes");

            Console.WriteLine("QUERY_STRING:");
            Console.WriteLine("\n{0}\n", hideKeys(param));

            logger.LogTrace("Api2Cart request: " + Environment.NewLine + hideKeys(param), loggingLevel);

            // Non-success HTTP statuses and network failures throw from GetResponse and are not
            // caught here.
            Client = WebRequest.Create(param);

            WebResponse response = Client.GetResponse();

            Stream stream = response.GetResponseStream();

            StreamReader reader = new StreamReader(stream);

            string responseLine;

            StringBuilder responseBody = new StringBuilder();


            Console.WriteLine(">>> Build Response Body...\n");

            // AppendLine adds a newline after every line read, so even a one-line JSON reply comes
            // back with a trailing newline.
            while ((responseLine = reader.ReadLine()) != null)
            {
                responseBody.AppendLine(responseLine);
            }

            logger.LogTrace($"Api2Cart result: {Environment.NewLine}{responseBody}", loggingLevel);

            response.Close();
            return responseBody;
        }


        /// <summary>
        /// Same flow as initRequest, differing only in the base address taken from the v1.1
        /// setting.
        /// </summary>
        public StringBuilder initRequest_v1_1(string MethodName, Dictionary<string, string> arguments, ILoggingService logger, string loggingLevel)
        {
            Console.WriteLine(">>> Start Init Request...");

            BuildQueryString_v1_1(MethodName.ToLower(), arguments);
            var param = Query.ToString();
            if (param.Contains("attributes=attributes") | param.Contains("tracking_numbers=tracking_numbers"))
                param = fixHtmlEncoding(param);
            if (param.Contains("product.variant.add"))
                param = param.Replace("attributes=attributes", "attributes");

            Console.WriteLine("QUERY_STRING:");
            Console.WriteLine("\n{0}\n", hideKeys(param));

            logger.LogTrace("Api2Cart request: " + Environment.NewLine + hideKeys(param), loggingLevel);

            Client = WebRequest.Create(param);

            WebResponse response = Client.GetResponse();

            Stream stream = response.GetResponseStream();

            StreamReader reader = new StreamReader(stream);

            string responseLine;

            StringBuilder responseBody = new StringBuilder();


            Console.WriteLine(">>> Build Response Body...\n");

            while ((responseLine = reader.ReadLine()) != null)
            {
                responseBody.AppendLine(responseLine);
            }

            logger.LogTrace($"Api2Cart result: {Environment.NewLine}{responseBody}", loggingLevel);

            response.Close();
            return responseBody;
        }

        public StringBuilder initRequest_POST(string MethodName, Dictionary<string, string> arguments, ILoggingService logger, string loggingLevel, string contentType)
        {
            Console.WriteLine(">>> Start Init Request...");

            // The URL gets no '?' and no parameters; keys and arguments travel in the body, so the
            // two checks below see only the base address and method.
            BuildQueryString(MethodName.ToLower());
            var param = Query.ToString();
            if (param.Contains("attributes=attributes") | param.Contains("tracking_numbers=tracking_numbers"))
                param = fixHtmlEncoding(param);
            if (param.Contains("product.variant.add"))
                param = param.Replace("attributes=attributes", "attributes");

            Console.WriteLine("QUERY_STRING:");
            Console.WriteLine("\n{0}\n", hideKeys(param));

            logger.LogTrace("Api2Cart request: " + Environment.NewLine + hideKeys(param), loggingLevel);

            var requestHttp = (HttpWebRequest)WebRequest.Create(param);

            requestHttp.Method = "POST";
            requestHttp.ContentType = contentType;
            requestHttp.KeepAlive = true;

            // The body starts with '&', and only the "content" value is URL-encoded; other values,
            // including the keys, are written as given, so a value containing '&' or '=' splits
            // into extra fields.
            string formedData = "&api_key=" + ApiKey + "&store_key=" + StoreKey;

            // With no arguments nothing is written, so the keys are not sent at all; a null
            // dictionary throws here.
            if (arguments.Count > 0)
            {
                using (var stream = new StreamWriter(requestHttp.GetRequestStream()))
                {
                    foreach (KeyValuePair<string, string> arg in arguments)
                    {
                        var vl = arg.Value;
                        if (arg.Key == "content") vl = System.Web.HttpUtility.UrlEncode(vl);
                        formedData += "&" + arg.Key + "=" + vl;
                    }
                    stream.Write(formedData);
                    stream.Flush();
                }
            }

            WebResponse response = requestHttp.GetResponse();

            Stream stream1 = response.GetResponseStream();

            StreamReader reader = new StreamReader(stream1);

            string responseLine;

            StringBuilder responseBody = new StringBuilder();


            Console.WriteLine(">>> Build Response Body...\n");

            while ((responseLine = reader.ReadLine()) != null)
            {
                responseBody.AppendLine(responseLine);
            }

            logger.LogTrace($"Api2Cart result: {Environment.NewLine}{responseBody}", loggingLevel);

            response.Close();
            return responseBody;
        }

        /// <summary>
        /// Build QUERY_STRING.
        /// </summary>
        private void BuildQueryString(string method)
        {
            Console.WriteLine(">>> Start Build QUERY_STRING...");

            Query = new StringBuilder();

            Query.Append(APICART_URL)
                 .Append(method)
                 .Append('.')
                 .Append(DataFormat);
        }

        private void BuildQueryString(string method, Dictionary<string, string> arguments)
        {
            Console.WriteLine(">>> Start Build QUERY_STRING...");

            Query = new StringBuilder();

            Query.Append(APICART_URL)
                 .Append(method)
                 .Append('.')
                 .Append(DataFormat)
                 .Append('?');

            // ParseQueryString on an empty string returns a collection whose ToString URL-encodes
            // names and values with lowercase hex escapes, e.g. '[' becomes "%5b".
            NameValueCollection Q = HttpUtility.ParseQueryString(string.Empty);

            Q["api_key"] = ApiKey;
            Q["store_key"] = StoreKey;

            if (arguments != null)
            {
                // The indexer replaces existing entries, so an argument named api_key or store_key
                // overrides the connector's keys; otherwise the keys come first, followed by
                // arguments in the dictionary's enumeration order.
                foreach (var key in arguments)
                    Q[key.Key] = key.Value;
            }

            Query.Append(Q.ToString());
        }

        private void BuildQueryString_v1_1(string method, Dictionary<string, string> arguments)
        {
            Console.WriteLine(">>> Start Build QUERY_STRING...");

            Query = new StringBuilder();

            Query.Append(APICART_URL_V1_1)
                 .Append(method)
                 .Append('.')
                 .Append(DataFormat)
                 .Append('?');

            NameValueCollection Q = HttpUtility.ParseQueryString(string.Empty);

            Q["api_key"] = ApiKey;
            Q["store_key"] = StoreKey;

            if (arguments != null)
            {
                foreach (var key in arguments)
                    Q[key.Key] = key.Value;
            }

            Query.Append(Q.ToString());
        }

        /// <summary>
        /// Masks the URL-encoded form and then the raw form, so a key containing characters such as
        /// '+' or '/' is hidden both in encoded URLs and in plain text; empty keys are skipped
        /// because string.Replace throws on an empty search string.
        /// </summary>
        private string hideKeys(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            if (!string.IsNullOrEmpty(ApiKey)) text = text.Replace(HttpUtility.UrlEncode(ApiKey), "***").Replace(ApiKey, "***");
            if (!string.IsNullOrEmpty(StoreKey)) text = text.Replace(HttpUtility.UrlEncode(StoreKey), "***").Replace(StoreKey, "***");
            return text;
        }

        /// <summary>
        /// Appends the status of the last request to the file <b>logs.csv</b>.
        /// </summary>
        /// <param name="code">Code of response</param>
        /// <param name="msg">Message of response</param>
        public void writeLog(int code = 0, string msg = "OK")
        {
            // Appends one unquoted CSV line to logs.csv in the working directory, e.g.
            // "0,OK,<local date>,<masked URL>"; a message containing a comma shifts the columns,
            // and calling before any request throws because Query is still null.
            var dt = DateTime.Now.ToString();
            FileInfo fi = new FileInfo(fileLog);
            StreamWriter sw = fi.AppendText();
            var argText = code.ToString() + "," + msg + "," + dt + "," + hideKeys(Query.ToString());
            sw.WriteLine(argText);
            sw.Close();
        }

        public void clearLog()
        {
            // Overwrites logs.csv with only the header row, discarding earlier entries.
            StreamWriter sw = new StreamWriter(fileLog, false);
            sw.WriteLine("code,message,date,reuest");
            sw.Close();
        }

        public string getDataFormat { get { return DataFormat; } }

        /// <summary>
        /// Reverses the lowercase escapes HttpUtility produces, e.g.
        /// "attributes%5bSize%5d%5bL%5d%3d0" becomes "attributes[Size][L]=0". Uppercase escapes,
        /// '+' for spaces and the escapes of '%' and '+' are left unchanged. Decoded '&amp;' and '=' then act as separators in the
        /// URL.
        /// </summary>
        public string fixHtmlEncoding(string query)
        {
            query = query.Replace("%20", " ");
            query = query.Replace("%21", "!");
            query = query.Replace("%22", "\"");
            query = query.Replace("%23", "#");
            query = query.Replace("%24", "$");
            query = query.Replace("%26", "&");
            query = query.Replace("%27", "'");
            query = query.Replace("%28", "(");
            query = query.Replace("%29", ")");
            query = query.Replace("%2a", "*");
            // Kept as an uppercase escape instead of being decoded, since a literal '+' in a query
            // string is read as a space.
            query = query.Replace("%2b", "%2B");
            query = query.Replace("%2c", ",");
            query = query.Replace("%2d", "-");
            query = query.Replace("%2e", ".");
            query = query.Replace("%2f", "/");
            query = query.Replace("%3a", ":");
            query = query.Replace("%3b", ";");
            query = query.Replace("%3c", "<");
            query = query.Replace("%3d", "=");
            query = query.Replace("%3e", ">");
            query = query.Replace("%3f", "?");
            query = query.Replace("%40", "@");

            query = query.Replace("%5b", "[");
            query = query.Replace("%5c", "\\");
            query = query.Replace("%5d", "]");
            query = query.Replace("%5e", "^");
            query = query.Replace("%5f", "_");
            query = query.Replace("%60", "`");
            return query;
        }
    }
}
