using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace EntityServices.Api2Cart_v1_1
{
    /// <summary>
    /// Builds api2cart request URLs that carry both keys, sends GET or POST, and returns the reply
    /// body as text. Every request rebuilds the shared Query field, so one instance should not run
    /// two requests at once.
    /// </summary>
    public class a2cSimpleConnector_v1_1
    {
        /// <summary>
        /// Base URL for most of api methods
        /// </summary>
        private static string APICART_URL => EntityDevSettings.Default.Api2Cart_BaseUrl_v1_0;
        /// <summary>
        /// initRequest uses the v1.0 base. The other request methods use this v1.1 base.
        /// </summary>
        private static string APICART_URL_V1_1 => EntityDevSettings.Default.Api2Cart_BaseUrl_v1_1;

        /// <summary>
        /// Your unique Store key \ Bridge key (unsername)
        /// </summary>
        string StoreKey;

        /// <summary>
        /// Your unique API key (password)
        /// </summary>
        string ApiKey;

        /// <summary>
        /// Data format for response
        /// </summary>
        string DataFormat;

        /// <summary>
        /// Request manager
        /// </summary>
        WebRequest Client;

        /// <summary>
        /// Query string builder
        /// </summary>
        StringBuilder Query;

        /// <summary>
        /// A relative path, so the log file lands in the process's current directory.
        /// </summary>
        private const string fileLog = "logs.csv"; // Define log file

        /// <summary>
        /// Requests built by this connector so far.
        /// </summary>
        public int TotalApiCalls { get; private set; }

        /// <summary>
        /// Initiates API Connector
        /// </summary>
        /// <param name="StoreKey">Your unique Store key (unsername)</param>
        /// <param name="ApiKey">Your unique API key (password)</param>
        /// <param name="DataFormat">Data format [json|xml|csv]</param>
        public a2cSimpleConnector_v1_1(string StoreKey, string ApiKey, string DataFormat = "json")
        {
            this.StoreKey = StoreKey;
            this.ApiKey = ApiKey;
            // Lowercased because it becomes the URL extension; "JSON" gives ".json". A null format
            // stays null.
            this.DataFormat = DataFormat?.ToLower();
        }

        /// <summary>
        /// To init request to API
        /// </summary>
        /// <param name="MethodName">API method name</param>
        /// <param name="arguments">Input parameters dictionary</param>
        /// <returns>API reply</returns>
        public StringBuilder initRequest(string MethodName, Dictionary<string, string> arguments, ILoggingService logger, string loggingLevel)
        {
            Console.WriteLine(">>> Start Init Request...");

            BuildQueryString(MethodName.ToLower(), arguments);

            string query = Query.ToString();

            // When the query holds attributes=attributes or tracking_numbers=tracking_numbers, the
            // escapes listed in fixHtmlEncoding are turned back into plain characters across the
            // whole query, except those for % and +, which stay escaped.
            if (query.Contains("attributes=attributes") | query.Contains("tracking_numbers=tracking_numbers")) query = fixHtmlEncoding(query);
            // The method name is part of the URL path. For product.variant.add, the
            // attributes=attributes pair becomes a bare attributes key.
            if (query.Contains("product.variant.add")) query = query.Replace("attributes=attributes", "attributes");

            Console.WriteLine("QUERY_STRING:");
            // Keys are masked in both raw and URL-encoded form before the query is written to the
            // console.
            Console.WriteLine("\n{0}\n", MaskKeys(query));

            Client = WebRequest.Create(query);
            var response = Client.GetResponse();
            var dataStream = response.GetResponseStream();
            var reader = new StreamReader(dataStream);
            string line;

            StringBuilder retString = new StringBuilder();

            Console.WriteLine(">>> Build Response Body...\n");
            while ((line = reader.ReadLine()) != null)
            {
                retString.AppendLine(line);
            }

            response.Close();
            return retString;
        }

        /// <summary>
        /// To init request to API
        /// </summary>
        /// <param name="MethodName">API method name</param>
        /// <param name="arguments">Input parameters dictionary</param>
        /// <returns>API reply</returns>
        public StringBuilder initRequest_v1_1(string MethodName, Dictionary<string, string> arguments, ILoggingService logger, string loggingLevel)
        {
            Console.WriteLine(">>> Start Init Request...");

            BuildQueryString_v1_1(MethodName.ToLower(), arguments);

            string query = Query.ToString();

            if (query.Contains("attributes=attributes") | query.Contains("tracking_numbers=tracking_numbers")) query = fixHtmlEncoding(query);
            if (query.Contains("product.variant.add")) query = query.Replace("attributes=attributes", "attributes");

            Console.WriteLine("QUERY_STRING:");
            Console.WriteLine("\n{0}\n", MaskKeys(query));

            Client = WebRequest.Create(query);
            var response = Client.GetResponse();
            var dataStream = response.GetResponseStream();
            var reader = new StreamReader(dataStream);
            string line;

            StringBuilder retString = new StringBuilder();

            Console.WriteLine(">>> Build Response Body...\n");
            while ((line = reader.ReadLine()) != null)
            {
                retString.AppendLine(line);
            }

            response.Close();
            return retString;
        }

        /// <summary>
        /// To init request to API
        /// </summary>
        /// <param name="MethodName">API method name</param>
        /// <param name="arguments">Input parameters dictionary</param>
        /// <returns>API reply</returns>
        public StringBuilder initRequest_POST(string MethodName, Dictionary<string, string> arguments, ILoggingService logger, string loggingLevel, string contentType)
        {
            Console.WriteLine(">>> Start Init Request...");
          
            BuildQueryString_v1_1(MethodName.ToLower(), arguments);

            string query = Query.ToString();

            if (query.Contains("attributes=attributes") | query.Contains("tracking_numbers=tracking_numbers")) query = fixHtmlEncoding(query);
            if (query.Contains("product.variant.add")) query = query.Replace("attributes=attributes", "attributes");            

            Console.WriteLine("QUERY_STRING:");
            Console.WriteLine("\n{0}\n", MaskKeys(query));

            var httpWebRequest = (HttpWebRequest)WebRequest.Create(query);
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = contentType;
            httpWebRequest.KeepAlive = true;

            // The body starts with an ampersand placed before api_key.
            var postData = "&api_key=" + ApiKey + "&store_key=" + StoreKey;

            if (arguments.Count > 0)
            {
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    foreach (KeyValuePair<string, string> pair in arguments)
                    {
                        var encodedParm = pair.Value;
                        if (pair.Key == "content")
                            encodedParm = HttpUtility.UrlEncode(encodedParm);
                        postData += "&" + pair.Key + "=" + encodedParm;
                    }

                    streamWriter.Write(postData);
                    streamWriter.Flush();
                }
            }

            var httpResponse = httpWebRequest.GetResponse();
            var dataStream = httpResponse.GetResponseStream();
            var reader = new StreamReader(dataStream);
            string line;

            StringBuilder retString = new StringBuilder();

            Console.WriteLine(">>> Build Response Body...\n");
            while ((line = reader.ReadLine()) != null)
            {
                retString.AppendLine(line);
            }

            httpResponse.Close();
            return retString;
        }

        /// <summary>
        /// To init request to API
        /// </summary>
        /// <param name="MethodName">API method name</param>
        /// <param name="bodyContent">JSON request body</param>
        /// <returns>API reply</returns>
        public StringBuilder initRequest_POST(string MethodName, string bodyContent, ILoggingService logger, string loggingLevel)
        {
            Console.WriteLine(">>> Start Init Request...");

            BuildQueryString_v1_1(MethodName.ToLower(), null);

            string query = Query.ToString();

            if (query.Contains("attributes=attributes") | query.Contains("tracking_numbers=tracking_numbers")) query = fixHtmlEncoding(query);
            if (query.Contains("product.variant.add")) query = query.Replace("attributes=attributes", "attributes");

            Console.WriteLine("QUERY_STRING:");
            Console.WriteLine("\n{0}\n", MaskKeys(query));

            var httpWebRequest = (HttpWebRequest)WebRequest.Create(query);
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.KeepAlive = true;

            // ContentLength is the UTF-8 byte count, not the character count; "é" counts as 2. It
            // has to be set before GetRequestStream is called.
            var data = Encoding.UTF8.GetBytes(bodyContent);
            httpWebRequest.ContentLength = data.Length;
            using (var stream = httpWebRequest.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
                stream.Flush();
            }

            var httpResponse = httpWebRequest.GetResponse();
            

            var dataStream = httpResponse.GetResponseStream();
            var reader = new StreamReader(dataStream);
            string line;

            StringBuilder retString = new StringBuilder();

            Console.WriteLine(">>> Build Response Body...\n");
            while ((line = reader.ReadLine()) != null)
            {
                retString.AppendLine(line);
            }

            httpResponse.Close();
            return retString;
        }

        /// <summary>
        /// Build query string without arguments dictionary
        /// </summary>
        /// <param name="method">API method name</param>
        private void BuildQueryString(string method)
        {
            Console.WriteLine(">>> Start Build QUERY_STRING...");

            Query = new StringBuilder();
            Query.Append(APICART_URL).Append(method).Append('.').Append(DataFormat);
        }

        /// <summary>
        /// Build query string with arguments dictionary
        /// </summary>
        /// <param name="method">API method name</param>
        /// <param name="arguments">Input parameters dictionary</param>
        private void BuildQueryString(string method, Dictionary<string, string> arguments)
        {
            TotalApiCalls++;
            Console.WriteLine(">>> Start Build QUERY_STRING...");

            Query = new StringBuilder();
            Query.Append(APICART_URL).Append(method).Append('.').Append(DataFormat).Append('?');

            var nvc = HttpUtility.ParseQueryString(string.Empty);
            nvc["api_key"] = ApiKey;
            nvc["store_key"] = StoreKey;

            if (arguments != null)
            {
                foreach (var pair in arguments)
                {
                    nvc[pair.Key] = pair.Value;
                }
            }

            Query.Append(nvc.ToString());
        }

        /// <summary>
        /// Build query string with arguments dictionary
        /// </summary>
        /// <param name="method">API method name</param>
        /// <param name="arguments">Input parameters dictionary</param>
        private void BuildQueryString_v1_1(string method, Dictionary<string, string> arguments)
        {
            TotalApiCalls++;
            Console.WriteLine(">>> Start Build QUERY_STRING...");

            Query = new StringBuilder();
            Query.Append(APICART_URL_V1_1).Append(method).Append('.').Append(DataFormat).Append('?');

            var nvc = HttpUtility.ParseQueryString(string.Empty);
            nvc["api_key"] = ApiKey;
            nvc["store_key"] = StoreKey;

            if (arguments != null)
            {
                foreach (var pair in arguments)
                {
                    nvc[pair.Key] = pair.Value;
                }
            }

            Query.Append(nvc.ToString());
        }

        /// <summary>
        /// Hides the API key and store key in text that is written out
        /// </summary>
        /// <param name="text">Text that may contain the keys</param>
        private string MaskKeys(string text)
        {
            foreach (var secret in new[] { ApiKey, StoreKey })
            {
                if (!string.IsNullOrEmpty(secret))
                {
                    text = text.Replace(secret, "***").Replace(HttpUtility.UrlEncode(secret), "***");
                }
            }
            return text;
        }

        /// <summary>
        /// Write request into local log file
        /// </summary>
        /// <param name="code">Response code</param>
        /// <param name="msg">Response message</param>
        public void writeLog(int code = 0, string msg = "OK")
        {
            string dt = DateTime.Now.ToString();
            FileInfo f = new FileInfo(fileLog);
            StreamWriter sw = f.AppendText();
            string s = code.ToString() + "," + msg + "," + dt + "," + MaskKeys(Query.ToString());
            sw.WriteLine(s);
            sw.Close();
        }

        /// <summary>
        /// To clear local log file and put header into the file
        /// </summary>
        public void clearLog()
        {
            StreamWriter sw = new StreamWriter(fileLog, false);
            sw.WriteLine("code,message,date,reuest");
            sw.Close();
        }

        /// <summary>
        /// The lowercased format given to the constructor.
        /// </summary>
        public string getDataFormat
        {
            get
            {
                return DataFormat;
            }
        }

        /// <summary>
        /// Convert guery controles to from Html Encoding
        /// </summary>
        /// <param name="query">The query before fix</param>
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
