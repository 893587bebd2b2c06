/*
 * Wraps calls to a JSON web API for workstation, permission, lookup-table, company, layout,
 * report, locality, storage-settings and database-update-script data. Each method builds its own
 * HttpClient against the base address passed in and sets JSON Accept and no-cache headers. It then
 * sends either a GET or a POST with a JSON-serialized request object to a fixed relative endpoint,
 * and deserializes the response body with Newtonsoft.Json. The class holds no fields, so calls
 * share no state and need no particular order. Results come back in different shapes: a
 * MethodResult with a running Log text, a bare list, a single object, a raw string, an empty list
 * or null. Some methods turn exceptions into log text, while others let them reach the caller.
 */
using System;
using System.CodeDom.Compiler;
using System.Net.Http;
using System.Text;
using RT2_5.Models.Unmapped;
using Newtonsoft.Json;
using System.Diagnostics;
using EntityServices.RenvaNo;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Net.Http.Headers;
using System.Linq;
using static System.Environment;
using System.Net;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Interfaces;
using IdeaBlade.Util;
using IdeaBlade.Rdb;

namespace EntityServices.Utilities
{
    /// <summary>
    /// Every method creates and configures a fresh handler and client, so nothing from one call
    /// carries over to the next. Callers must check which result shape a method uses. MethodResult
    /// methods report failure mostly through Log text. The bare-list methods signal it with null or
    /// an empty list. The string methods return the raw body or throw.
    /// </summary>
    public static class RT_Web_Api_Utility
    {
        /// <summary>
        /// Gets general information about a workstation by its Client Id,
        /// its IsTablet setting, and its Workstation Name.
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="clientId"></param>
        /// <param name="workstationName"></param>
        /// <param name="isTablet"></param>
        /// <returns></returns>
        public static async Task<MethodResult<WorkstationResponse>> GetWorkstationInformation (string uri, string clientId, string workstationName, bool isTablet)
        {
            // The log opens with an entry marker, and ContinueOn starts true. This method never
            // sets ContinueOn to false, so a caller can only tell a failure from the Log text or
            // from a ResultList left as MethodResult initializes it.
            var mr = new MethodResult<WorkstationResponse> { Log = "Entering GetWorkstationInformation()", ContinueOn = true };
            try
            {
                // Only the client id, workstation name and tablet flag are set. Every other
                // WorkstationRequest member keeps whatever value its type gives it, and is
                // serialized into the JSON body as that value.
                WorkstationRequest wsRequest = new WorkstationRequest();
                wsRequest.ClientId = clientId;
                wsRequest.WorkstationName = workstationName;
                wsRequest.IsTablet = isTablet;

                // Masks the client id before it goes into the log, keeping only its last four
                // characters. For example, an id of length 10 gives eight asterisks followed by
                // characters 7 through 10. An id of length 4 or less, or null, gives just the
                // eight asterisks. The length test also keeps Substring from getting a negative
                // start index.
                string maskedClientId = clientId != null && clientId.Length > 4 ? "********" + clientId.Substring(clientId.Length - 4) : "********";
                mr.Log += Environment.NewLine + "WorkstationName:" + workstationName + ", ClientId:" + maskedClientId;

                // On the line after the client is created, new Uri(uri) throws for a null,
                // relative or malformed address, and the catch below turns that into log text.
                // Every endpoint in this class begins with a slash, so it resolves against the
                // root of the base address. Any path segment inside uri is dropped, and only its
                // scheme, host and port are kept.
                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // Cache-Control: no-cache asks any cache between this client and the service to
                // revalidate with the server instead of answering from a stored copy. The same
                // header pair is set in every method below.
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations
                string jsonBody = JsonConvert.SerializeObject(wsRequest);
                // The body is the Newtonsoft JSON of wsRequest, sent as UTF-8 with an
                // application/json content type. Property names follow Newtonsoft defaults unless
                // the WorkstationRequest type declares otherwise.
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                // The workstation lookup is a POST because the lookup keys travel in the JSON
                // body, not in the query string.
                string postEndPoint = "/workstations/info";
                // PostAsync either completes with a response or throws, for example on a refused
                // connection or a timeout. Anything thrown lands in the catch below.
                var response = await client.PostAsync(postEndPoint, stringContent);
                if (response != null)
                {
                    // Blocking with .Result wraps any read failure in an AggregateException. The
                    // Message written to the log is then the wrapper's text, not the inner
                    // error's.
                    string body = response.Content.ReadAsStringAsync().Result;
                    // If the body is the JSON literal null, the deserialized object is null. It is
                    // still wrapped as the single element of a new list, so ResultList has Count 1
                    // in that case too.
                    WorkstationResponse wsResponse = JsonConvert.DeserializeObject<WorkstationResponse>(body);
                    mr.ResultList = new List<WorkstationResponse> { wsResponse };
                    return mr;
                }
            }
            catch (Exception ex)
            {
                // Message and stack trace are appended on separate lines. The MethodResult is
                // still returned normally, so no exception reaches the caller.
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            // Reached after the catch has run, because the success path above has already
            // returned.
            return mr;
        }
        /// <summary>
        /// Gets a List of AppPermissions for a client.
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public static async Task<MethodResult<AppPermission>> GetAppPermissions (string uri, string clientId)
        {
            // Follows the same MethodResult pattern as GetWorkstationInformation: an entry marker,
            // ContinueOn left true, and exceptions recorded only in Log.
            MethodResult<AppPermission> mr = new MethodResult<AppPermission> { Log = "Entering GetAppPermissions()", ContinueOn = true };

            try
            {
                // The whole POST body is a ClientIdRequest built from the client id alone.
                ClientIdRequest request = new ClientIdRequest(clientId);


                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations
                string jsonBody = JsonConvert.SerializeObject(request);
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                string postEndPoint = "/AppPermissions/info";
                // This waits synchronously with GetAwaiter().GetResult() instead of awaiting. The
                // HTTP round trip finishes before the method hands back its Task, and an exception
                // from the post reaches the catch unwrapped, not inside an AggregateException.
                var response = client.PostAsync(postEndPoint, stringContent).GetAwaiter().GetResult();
                if (response != null)
                {
                    string body = response.Content.ReadAsStringAsync().Result;
                    // A JSON array becomes the list assigned straight to ResultList. A body of
                    // null gives ResultList a null reference.
                    var r = JsonConvert.DeserializeObject<List<AppPermission>>(body);
                    mr.ResultList = r;
                    return mr;
                }
            }
            catch (Exception ex)
            {
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            return mr;
        }
        /// <summary>
        /// Gets an app-wide List of TenderTypes
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static async Task<MethodResult<TenderType>> GetTenderTypes(string uri)
        {
            // GetTenderTypes and the later lookup methods that return MethodResult all share one
            // shape. Each sends a GET with no body to a fixed path, assigns the deserialized list
            // to ResultList, and turns exceptions into Log text.
            MethodResult<TenderType> mr = new MethodResult<TenderType> { Log = "Entering GetTenderTypes()",ContinueOn = true };

            try
            {
                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations 
                string getEndpoint = "/TenderTypes";
                // The GET carries only the default headers set above. No client id is sent, so the
                // request is identical whichever client calls it.
                var response = await client.GetAsync(getEndpoint);
                if (response != null)
                {
                    // Unlike GetWorkstationInformation, this success path does not return early;
                    // it falls through to the single return below.
                    string body = response.Content.ReadAsStringAsync().Result;
                    var r = JsonConvert.DeserializeObject<List<TenderType>>(body);
                    mr.ResultList = r;
                }
            }
            catch (Exception ex)
            {
                // On an exception, ResultList keeps whatever MethodResult gave it at construction,
                // and ContinueOn stays true.
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            return mr;
        }
        /// <summary>
        /// Gets an app-wide List of QuantityTypes
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static async Task<MethodResult<QuantityType>> GetQuantityTypes(string uri)
        {
            // Same GET-and-deserialize pattern as GetTenderTypes, aimed at the QuantityTypes
            // endpoint.
            MethodResult<QuantityType> mr = new MethodResult<QuantityType> { Log = "Entering GetQuantityTypes()", ContinueOn = true };

            try
            {
                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations 
                string getEndpoint = "/QuantityTypes";
                // Any exception from the URI, the GET, the read or deserialization lands in the
                // catch below.
                var response = await client.GetAsync(getEndpoint);
                if (response != null)
                {
                    string body = response.Content.ReadAsStringAsync().Result;
                    var qt = JsonConvert.DeserializeObject<List<QuantityType>>(body);
                    mr.ResultList = qt;
                }
            }
            catch (Exception ex)
            {
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            return mr;
        }
        /// <summary>
        /// Gets an app-wide List of OrderTypes
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static async Task<MethodResult<OrderType>> GetOrderTypes(string uri)
        {
            // Same GET-and-deserialize pattern as GetTenderTypes, aimed at the OrderTypes
            // endpoint.
            MethodResult<OrderType> mr = new MethodResult<OrderType> { Log = "Entering GetOrderTypes()", ContinueOn = true };

            try
            {
                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations 
                string getEndpoint = "/OrderTypes";
                var response = await client.GetAsync(getEndpoint);
                if (response != null)
                {
                    string body = response.Content.ReadAsStringAsync().Result;
                    var ot = JsonConvert.DeserializeObject<List<OrderType>>(body);
                    mr.ResultList = ot;
                }
            }
            catch (Exception ex)
            {
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            return mr;
        }
        /// <summary>
        /// Gets an app-wide List of OrderStatuses
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static async Task<MethodResult<OrderStatus>> GetOrderStatuses(string uri)
        {
            // Same GET-and-deserialize pattern as GetTenderTypes. The request path used below is
            // the singular OrderStatus.
            MethodResult<OrderStatus> mr = new MethodResult<OrderStatus> { Log = "Entering GetOrderStatuses()", ContinueOn = true };

            try
            {
                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations 
                string getEndpoint = "/OrderStatus";
                var response = await client.GetAsync(getEndpoint);
                if (response != null)
                {
                    string body = response.Content.ReadAsStringAsync().Result;
                    var os = JsonConvert.DeserializeObject<List<OrderStatus>>(body);
                    mr.ResultList = os;
                }
            }
            catch (Exception ex)
            {
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            return mr;
        }
        /// <summary>
        /// Gets an app-wide List of QtyChangedReasons
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static async Task<MethodResult<QtyChangedReason>> GetQtyChangedReasons(string uri)
        {
            // Same GET-and-deserialize pattern as GetTenderTypes, aimed at the QtyChangedReasons
            // endpoint.
            MethodResult<QtyChangedReason> mr = new MethodResult<QtyChangedReason> { Log = "Entering GetQtyChangedReasons()", ContinueOn = true };

            try
            {
                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations 
                string getEndpoint = "/QtyChangedReasons";
                var response = await client.GetAsync(getEndpoint);
                if (response != null)
                {
                    string body = response.Content.ReadAsStringAsync().Result;
                    var qt = JsonConvert.DeserializeObject<List<QtyChangedReason>>(body);
                    mr.ResultList = qt;
                }
            }
            catch (Exception ex)
            {
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            return mr;
        }
        /// <summary>
        /// Gets an app-wide List of PrinterTypes
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static async Task<MethodResult<PrinterType>> GetPrinterTypes(string uri)
        {
            // Same GET-and-deserialize pattern as GetTenderTypes, aimed at the PrinterTypes
            // endpoint.
            MethodResult<PrinterType> mr = new MethodResult<PrinterType> { Log = "Entering GetPrinterTypes()", ContinueOn = true };

            try
            {
                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations 
                string getEndpoint = "/PrinterTypes";
                var response = await client.GetAsync(getEndpoint);
                if (response != null)
                {
                    string body = response.Content.ReadAsStringAsync().Result;
                    var ot = JsonConvert.DeserializeObject<List<PrinterType>>(body);
                    mr.ResultList = ot;
                }
            }
            catch (Exception ex)
            {
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            return mr;
        }
        /// <summary>
        /// Gets an app-wide List of PrinterLayouts
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static async Task<MethodResult<PrinterLayout>> GetPrinterLayouts(string uri)
        {
            // Same GET-and-deserialize pattern as GetTenderTypes, aimed at the PrinterLayouts
            // endpoint. The entry marker here has no parentheses after the method name.
            MethodResult<PrinterLayout> mr = new MethodResult<PrinterLayout> { Log = "Entering GetPrinterLayouts", ContinueOn = true };

            try
            {
                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations 
                string getEndpoint = "/PrinterLayouts";
                var response = await client.GetAsync(getEndpoint);
                if (response != null)
                {
                    string body = response.Content.ReadAsStringAsync().Result;
                    var ot = JsonConvert.DeserializeObject<List<PrinterLayout>>(body);
                    mr.ResultList = ot;
                }
            }
            catch (Exception ex)
            {
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            return mr;
        }
        /// <summary>
        /// Gets an app-wide List of ProductStatuses, not async
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static List<ProductStatus>GetProductStatuses(string uri)
        {
            MethodResult<ProductStatus> mr = new MethodResult<ProductStatus> { Log = "Entering GetProductStatuses", ContinueOn = true };

            try
            {
                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations 
                string getEndpoint = "/ProductStatus";
                // This method is not async, so it blocks on the GET with GetAwaiter().GetResult().
                // Callers stay synchronous, and their thread is held until the reply arrives.
                var response = client.GetAsync(getEndpoint).GetAwaiter().GetResult();
                if (response != null)
                {
                    string body = response.Content.ReadAsStringAsync().Result;
                    var results = JsonConvert.DeserializeObject<List<ProductStatus>>(body);
                    // The deserialized list goes straight back to the caller. It is null if the
                    // body is the JSON literal null.
                    return results;
                }
            }
            catch (Exception ex)
            {
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            // Reached only after an exception has been caught. Callers get null and must treat it
            // as a failure, distinct from an empty list.
            return null;
        }
        /// <summary>
        /// Gets an app-wide List of ProductTypes
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static async Task<MethodResult<ProductType>> GetProductTypes(string uri)
        {
            MethodResult<ProductType> mr = new MethodResult<ProductType> { Log = "Entering GetProductTypes", ContinueOn = true };

            try
            {
                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations 
                string getEndpoint = "/ProductTypes";
                var response = await client.GetAsync(getEndpoint);
                if (response != null)
                {
                    string body = response.Content.ReadAsStringAsync().Result;
                    var pt = JsonConvert.DeserializeObject<List<ProductType>>(body);
                    // Copies the deserialized list into a new List, so ResultList does not share
                    // the deserializer's instance. If the body deserializes to null, the List
                    // constructor throws ArgumentNullException. The catch then records it, and
                    // ResultList keeps its initial value.
                    mr.ResultList = new List<ProductType>(pt);
                }
            }
            catch (Exception ex)
            {
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            return mr;
        }
        /// <summary>
        /// Gets an app-wide List of ReturnTypes
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static async Task<MethodResult<ReturnType>> GetReturnTypes(string uri)
        {
            // Same GET-and-deserialize pattern as GetTenderTypes, aimed at the ReturnTypes
            // endpoint.
            MethodResult<ReturnType> mr = new MethodResult<ReturnType> { Log = "Entering GetReturnTypes()", ContinueOn = true };

            try
            {
                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations 
                string getEndpoint = "/ReturnTypes";
                var response = await client.GetAsync(getEndpoint);
                if (response != null)
                {
                    string body = response.Content.ReadAsStringAsync().Result;
                    var rt = JsonConvert.DeserializeObject<List<ReturnType>>(body);
                    mr.ResultList = rt;
                }
            }
            catch (Exception ex)
            {
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            return mr;
        }
        /// <summary>
        /// Gets an app-wide List of ReturnReasons
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static async Task<MethodResult<ReturnReason>> GetReturnReasons(string uri)
        {
            MethodResult<ReturnReason> mr = new MethodResult<ReturnReason> { Log = "Entering GetReturnReasons()", ContinueOn = true };

            try
            {
                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations 
                string getEndpoint = "/ReturnReasons";
                var response = await client.GetAsync(getEndpoint);
                if (response != null)
                {
                    // This is the only lookup here that awaits the body read instead of blocking
                    // on .Result. An exception from the read therefore arrives in the catch as the
                    // original exception, not wrapped in an AggregateException.
                    string body = await response.Content.ReadAsStringAsync();
                    var rt = JsonConvert.DeserializeObject<List<ReturnReason>>(body);
                    mr.ResultList = rt;
                }
            }
            catch (Exception ex)
            {
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            return mr;
        }
        /// <summary>
        /// Updates the licensed machine name of a workstation.
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static async Task<MethodResult<WorkstationResponse>> UpdateWorkstationInformation(string uri, string clientId, string workstationName, string machineName)
        {
            // Mirrors GetWorkstationInformation with two differences: the client id is not logged,
            // and there is no early return.
            MethodResult<WorkstationResponse> mr = new MethodResult<WorkstationResponse>() { Log = "Entering UpdateWorkstationInformation()", ContinueOn = true };

            try
            {
                // MachineName takes the place of IsTablet in this request, so IsTablet is
                // serialized with whatever default WorkstationRequest gives it.
                WorkstationRequest wsRequest = new WorkstationRequest();
                wsRequest.ClientId = clientId;
                wsRequest.WorkstationName = workstationName;
                wsRequest.MachineName = machineName;


                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations
                string jsonBody = JsonConvert.SerializeObject(wsRequest);
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                // The POST body carries the client id, the workstation name and the new machine
                // name. The reply is read as a single WorkstationResponse.
                string postEndPoint = "/workstations/update-licensed-machine";
                var response = await client.PostAsync(postEndPoint, stringContent);
                if (response != null)
                {
                    string body = response.Content.ReadAsStringAsync().Result;
                    WorkstationResponse wsResponse = JsonConvert.DeserializeObject<WorkstationResponse>(body);
                    // As in GetWorkstationInformation, ResultList always ends up with exactly one
                    // element here, even if that element deserialized to null.
                    mr.ResultList = new List<WorkstationResponse> { wsResponse };
                }
            }
            catch (Exception ex)
            {
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            return mr;
        }
        /// <summary>
        /// Get a list of workstations by passing in the Client ID and their
        /// assigned InvGroupId (Inventory Group).
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="clientId"></param>
        /// <param name="invGroupId"></param>
        /// <returns></returns>
        public static async Task<MethodResult<WorkstationResponse>> GetWorkstationsByStore(string uri, string clientId, int invGroupId)
        {
            // Uses the same WorkstationRequest type as the other workstation calls. Only the
            // client id and the inventory group id are filled in, so the other members go out at
            // their defaults.
            MethodResult<WorkstationResponse> mr = new MethodResult<WorkstationResponse>() { Log = "Entering GetWorkstationByStore()", ContinueOn = true };

            try
            {
                WorkstationRequest wsRequest = new WorkstationRequest();
                wsRequest.ClientId = clientId;
                wsRequest.InventoryGroupId = invGroupId;

                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations
                string jsonBody = JsonConvert.SerializeObject(wsRequest);
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                string postEndPoint = "/workstations/by-store";
                var response = await client.PostAsync(postEndPoint, stringContent);
                if (response != null)
                {
                    string body = response.Content.ReadAsStringAsync().Result;
                    // This endpoint answers with a JSON array, so the body is read as a list of
                    // WorkstationResponse, not as a single object.
                    var wsResponse = JsonConvert.DeserializeObject<List<WorkstationResponse>>(body);
                    mr.ResultList = wsResponse;
                }
            }
            catch (Exception ex)
            {
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            return mr;
        }

        /// <summary>
        /// Gets a list of inventory groups assigned to a specific Client Id.
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public static async Task<MethodResult<InventoryGroup>> GetInventoryGroups(string uri, string clientId)
        {
            // Follows the MethodResult pattern. The client id travels in a POST body, not as part
            // of the path.
            MethodResult<InventoryGroup> mr = new MethodResult<InventoryGroup> { Log = "Entering GetInventoryGroups()", ContinueOn = true };
            try
            {
                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations
                string getEndPoint = "/InventoryGroups/all-inventory-groups";
                ClientIdRequest request = new ClientIdRequest(clientId);
                string jsonBody = JsonConvert.SerializeObject(request);
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                // Although the variable holding the path is called getEndPoint, the request is
                // sent with PostAsync, because the ClientIdRequest body must go with it.
                var response = await client.PostAsync(getEndPoint, stringContent);
                if (response != null)
                {
                    // An Unauthorized status only adds a log line. Execution still goes on to read
                    // and deserialize the body, so what ends up in ResultList depends on what the
                    // server returned with that status.
                    if (response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        mr.Log += Environment.NewLine + "Http call returned Unauthorized";
                    }

                    string body = response.Content.ReadAsStringAsync().Result;
                    List<InventoryGroup> wsResponse = JsonConvert.DeserializeObject<List<InventoryGroup>>(body);
                    mr.ResultList = wsResponse;
                }
            }
            catch (Exception ex)
            {
                mr.Log += Environment.NewLine + "Exception:" + ex.Message + Environment.NewLine + "StackTrace:" + ex.StackTrace;
            }

            return mr;
        }

        /// <summary>
        /// This method has no try/catch. Exceptions from the URI, the post or the read reach the
        /// caller: from the post they come unwrapped through GetResult, from the read wrapped in an
        /// AggregateException through .Result. On any reply, the raw body text is returned as-is,
        /// without deserialization.
        /// </summary>
        public static string UpdateInventoryGroup(string uri, string clientId, long invGroupId)
        {
            // The inventory group id is a long here. GetWorkstationsByStore takes the same kind of
            // id as an int.
            UpdateInventoryGroupInvGroupId request = new UpdateInventoryGroupInvGroupId();
            request.ClientId = clientId;
            request.InvGroupId = invGroupId;

            var handler = new HttpClientHandler();
            // Create wrapping HTTP Client
            HttpClient client = new HttpClient(handler);
            // Set client base address
            client.BaseAddress = new Uri(uri);
            // Set request headers
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;

            // Get HTTP response from async operations 
            string jsonBody = JsonConvert.SerializeObject(request);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            string postEndPoint = "/InventoryGroups/update-invGroup";
            // Waits synchronously, matching this method's non-async signature.
            var response = client.PostAsync(postEndPoint, stringContent).GetAwaiter().GetResult();
            if (response != null)
            {
                string body = response.Content.ReadAsStringAsync().Result;
                return body;
            }

            return null;
        }
        /// <summary>
        /// Does the HTTP work for GetCompanyInformation. It tracks progress in checkpoint, a label
        /// naming the last step that completed, and the catch writes that label to Log so the
        /// failing step can be located. ResultList starts as an empty list, not null, so the
        /// success path can Add to it. This is also the only method here that sets ContinueOn to
        /// false.
        /// </summary>
        public static async Task<MethodResult<CompanyResponse>> GetCompanyInformation_Base(string uri, string clientId)
        {
            MethodResult<CompanyResponse> mr = new MethodResult<CompanyResponse>() { ResultList = new List<CompanyResponse> { }, ContinueOn = true };
            // For example, if the post times out or the connection is refused, checkpoint still
            // reads "Request Encoded" and the log shows that label. If deserialization fails, the
            // log shows "Response Content Read" instead.
            string checkpoint = "Start";

            try
            {
                // Log is assigned here, not appended to. A null clientId, or one shorter than four
                // characters, throws on this line. The catch then reports checkpoint "Start",
                // because no step has completed yet.
                mr.Log = "Beginning GetCompanyInformation(clientId:********" + clientId.Substring(clientId.Length - 4) + ")";

                // CompanyResponse is reused as the request body, with only ClientId set. The id is
                // trimmed of surrounding whitespace first; the other methods in this class send it
                // untrimmed.
                var request = new CompanyResponse();
                request.ClientId = clientId.Trim();
                var handler = new HttpClientHandler();
                checkpoint = "HttpClientHandler Created";

                // Create wrapping HTTP Client
                var client = new HttpClient(handler);
                checkpoint = "HttpClient Created";

                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                // This is the only client in the class with an explicit timeout. It is 40 seconds
                // instead of HttpClient's default 100. A slower reply cancels the post, and the
                // resulting exception is caught below with checkpoint "Request Encoded".
                client.Timeout = TimeSpan.FromSeconds(40);

                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;
                checkpoint = "HttpClient Configured";

                // Get HTTP response from async operations
                string jsonBody = JsonConvert.SerializeObject(request);
                checkpoint = "Request Serialized";
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                checkpoint = "Request Encoded";
                string postEndPoint = "/Companies/company-info";

                var response = await client.PostAsync(postEndPoint, stringContent);
                checkpoint = "Request Posted";

                // Any non-null response is treated as success. A "valid Company" log line is
                // written, and the deserialized object is added even if it is null.
                if (response != null)
                {
                    string body = await response.Content.ReadAsStringAsync();
                    checkpoint = "Response Content Read";

                    var wsResponse = JsonConvert.DeserializeObject<CompanyResponse>(body);
                    checkpoint = "Response Deserialized";

                    mr.Log += Environment.NewLine + "API returned a valid Company.";
                    mr.ResultList.Add(wsResponse);
                }

                else
                {
                    // This branch and the catch below are the only places in the class where
                    // ContinueOn is set to false.
                    mr.Log += Environment.NewLine + "API Response was null!";
                    mr.ContinueOn = false;
                }
            }
            catch (Exception ex)
            {
                // The exception object is kept in mr.Exception so that GetCompanyInformation can
                // pass it to its logger. Its message is not copied into Log here. Only the
                // checkpoint label is appended, directly after the existing text.
                mr.ContinueOn = false;
                mr.Exception = ex;
                mr.Log += "Exception Checkpoint: " + checkpoint;
            }

            //Return
            return mr;
        }
        /// <summary>
        /// Gets the RT Company information based on a client Id. 
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public static async Task<CompanyResponse> GetCompanyInformation(string uri, string clientId, ILoggingService logger, string loggingLevel)
        {
            // Reduces the base MethodResult to a single CompanyResponse, or to null. Failures are
            // reported through the supplied logger at the given logging level, not through a
            // MethodResult.
            try
            {
                //Asynch CompanyResponse object
                MethodResult<CompanyResponse> methodResult = await GetCompanyInformation_Base(uri, clientId);

                //Log properly
                if ((methodResult?.ContinueOn ?? false) && methodResult?.ResultList?.Count > 0)
                {
                    return methodResult.ResultList.FirstOrDefault();

                }
                else
                {
                    // A failure with no stored exception, such as the null-response branch of the
                    // base method, returns null without calling the logger.
                    if (methodResult?.Exception != null)
                    {
                        logger.LogException(methodResult.Exception, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            //Return
            return null;
        }
        /// <summary>
        /// Updates the connection string of the client's database in RT. 
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public static async Task<string> UpdateCompanyConnectionString(string uri, string clientId, string connectionString)
        {
            // This method has no try/catch, so URI, network and read exceptions reach the caller.
            // The connection string travels in the JSON body, and the raw reply body is returned
            // as text, whatever the status code.
            UpdateConnectionStringRequest request = new UpdateConnectionStringRequest();
            request.ClientId = clientId;
            request.ConnectionString = connectionString;

            var handler = new HttpClientHandler();
            // Create wrapping HTTP Client
            HttpClient client = new HttpClient(handler);
            // Set client base address
            client.BaseAddress = new Uri(uri);
            // Set request headers
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;

            // Get HTTP response from async operations
            string jsonBody = JsonConvert.SerializeObject(request);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            string postEndPoint = "/Companies/update-connection";
            // This is a true await, and the body read below is awaited too. An exception from
            // either one reaches the caller as the original exception.
            var response = await client.PostAsync(postEndPoint, stringContent);
            if (response != null)
            {
                string body = await response.Content.ReadAsStringAsync();
                return body;
            }

            return null;
        }
        /// <summary>
        /// Gets a list of Layouts for the desktop app. 
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public static List<Layout> GetLayouts(string uri, string clientId)
        {
            // A synchronous POST with no try/catch. The client id goes in the body as a
            // ClientIdRequest.
            var handler = new HttpClientHandler();
            // Create wrapping HTTP Client
            HttpClient client = new HttpClient(handler);
            // Set client base address
            client.BaseAddress = new Uri(uri);
            // Set request headers
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;

            // Get HTTP response from async operations 
            string getEndpoint = "/Layouts/get-all";
            ClientIdRequest request = new ClientIdRequest(clientId);
            string jsonBody = JsonConvert.SerializeObject(request);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var response = client.PostAsync(getEndpoint, stringContent).GetAwaiter().GetResult();
            if (response != null)
            {
                // An Unauthorized status returns an empty list, so callers can iterate without a
                // null check. Other statuses go on to have their body deserialized.
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    return new List<Layout>();
                }

                string body = response.Content.ReadAsStringAsync().Result;
                List<Layout> qt = JsonConvert.DeserializeObject<List<Layout>>(body);
                return qt;
            }
            
            // Reached only if the response is null. An exception thrown above leaves the method
            // without reaching this line.
            return null;
        }
        /// <summary>
        /// Gets a list of Report Definitions used by Desktop. 
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static List<ReportDefinition> GetReportDefinitions(string uri)
        {
            // A synchronous GET with no request body and no client id. It has no try/catch, so
            // exceptions reach the caller.
            var handler = new HttpClientHandler();
            // Create wrapping HTTP Client
            HttpClient client = new HttpClient(handler);
            // Set client base address
            client.BaseAddress = new Uri(uri);
            // Set request headers
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;

            // Get HTTP response from async operations 
            string getEndpoint = "/ReportDefinitions";
            var response = client.GetAsync(getEndpoint).GetAwaiter().GetResult();
            if (response != null)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // As in GetLayouts, Unauthorized produces an empty list instead of null.
                    return new List<ReportDefinition>();
                }

                string body = response.Content.ReadAsStringAsync().Result;
                List<ReportDefinition> qt = JsonConvert.DeserializeObject<List<ReportDefinition>>(body);
                return qt;
            }

            return null;
        }
        /// <summary>
        /// Gets a List of Locality objects.
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static List<Locality> GetLocalities(string uri)
        {
            // Same synchronous GET shape as GetReportDefinitions, aimed at the Localities
            // endpoint.
            var handler = new HttpClientHandler();
            // Create wrapping HTTP Client
            HttpClient client = new HttpClient(handler);
            // Set client base address
            client.BaseAddress = new Uri(uri);
            // Set request headers
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;

            // Get HTTP response from async operations 
            string getEndpoint = "/Localities";
            var response = client.GetAsync(getEndpoint).GetAwaiter().GetResult();
            if (response != null)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // Unauthorized again produces an empty list, matching GetLayouts and
                    // GetReportDefinitions.
                    return new List<Locality>();
                }

                string body = response.Content.ReadAsStringAsync().Result;
                List<Locality> qt = JsonConvert.DeserializeObject<List<Locality>>(body);
                return qt;
            }
            
            return null;
        }
        /// <summary>
        /// A synchronous POST of a ClientIdRequest that returns one AWSS3 settings object. It has
        /// no try/catch, so exceptions reach the caller.
        /// </summary>
        public static AWSS3 GetAWSS3Settings(string uri, string clientId)
        {
            var handler = new HttpClientHandler();
            // Create wrapping HTTP Client
            HttpClient client = new HttpClient(handler);
            // Set client base address
            client.BaseAddress = new Uri(uri);
            // Set request headers
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;

            // Get HTTP response from async operations 
            string getEndpoint = "/AWSS3/get-settings";
            ClientIdRequest request = new ClientIdRequest(clientId);
            string jsonBody = JsonConvert.SerializeObject(request);
            var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            var response = client.PostAsync(getEndpoint, stringContent).GetAwaiter().GetResult();
            if (response != null)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // Unlike the list methods above, Unauthorized returns null here. Callers
                    // therefore get null both for an Unauthorized reply and for a body of null.
                    return null;
                }

                string body = response.Content.ReadAsStringAsync().Result;
                AWSS3 qt = JsonConvert.DeserializeObject<AWSS3>(body);
                return qt;
            }
            
            return null;
        }
        /// <summary>
        /// Gets a list of transaction types
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public static List<TransactionType> GetTransactionTypes(string uri)
        {
            // A synchronous GET like GetLocalities. It has no try/catch.
            var handler = new HttpClientHandler();
            // Create wrapping HTTP Client
            HttpClient client = new HttpClient(handler);
            // Set client base address
            client.BaseAddress = new Uri(uri);
            // Set request headers
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
            client.DefaultRequestHeaders.CacheControl.NoCache = true;

            // Get HTTP response from async operations 
            string getEndpoint = "/TransactionTypes";
            var response = client.GetAsync(getEndpoint).GetAwaiter().GetResult();
            if (response != null)
            {
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // Unauthorized returns null here, where GetLocalities returns an empty list.
                    // Callers of the two methods must handle different results for the same
                    // status.
                    return null;
                }

                string body = response.Content.ReadAsStringAsync().Result;
                List<TransactionType> qt = JsonConvert.DeserializeObject<List<TransactionType>>(body);
                return qt;
            }

            return null;
        }
        /// <summary>
        /// Gets a list of database update scripts for a client.
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="clientId"></param>
        /// <returns></returns>
        public static async Task<List<DbUpdateScript>> GetDbUpdates(string uri, string clientId, int lastTableId, int lastSPId, int lastViewId, EventLog eventLog, bool isAlpha, bool isBeta, bool isProd)
        {
            // This overload logs to a Windows EventLog. Every failure path, whether a null
            // response or an exception, ends by returning an empty list, so callers never receive
            // null from it.
            try
            {
                // The parameters arrive as table, stored-procedure, view, but the assignments go
                // table, view, stored-procedure. Each id still lands on its matching property. The
                // client id and the three environment flags are copied as given.
                DbScriptsRequest dbScriptRequest = new DbScriptsRequest();
                dbScriptRequest.ClientId = clientId;
                dbScriptRequest.IsAlpha = isAlpha;
                dbScriptRequest.IsBeta = isBeta;
                dbScriptRequest.IsProd = isProd;
                dbScriptRequest.LastTableUpdateId = lastTableId;
                dbScriptRequest.LastViewUpdateId = lastViewId;
                dbScriptRequest.LastStoredProcUpdateId = lastSPId;

                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations
                string jsonBody = JsonConvert.SerializeObject(dbScriptRequest);
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                string postEndPoint = "/DbUpdateScripts/get-scripts";
                var response = await client.PostAsync(postEndPoint, stringContent);
                if (response != null)
                {
                    string body = response.Content.ReadAsStringAsync().Result;
                    // An empty or whitespace-only body returns an empty list before
                    // deserialization is tried.
                    if (string.IsNullOrWhiteSpace(body))
                        return new List<DbUpdateScript>();
                    List<DbUpdateScript> scripts = JsonConvert.DeserializeObject<List<DbUpdateScript>>(body);
                    return scripts;
                }
                else
                {
                    // The event entry includes the serialized request JSON and is written at Error
                    // level.
                    eventLog.WriteEntry("GetDbUpdates Response was null." + Environment.NewLine + " JSON: " + jsonBody, EventLogEntryType.Error);
                }

            }
            catch (Exception ex)
            {
                // Only the exception message is recorded; the stack trace is not. Execution then
                // falls through to the empty-list return.
                eventLog.WriteEntry("GetDbUpdates Exception:" + ex.Message, EventLogEntryType.Error);
            }

            //No scripts
            return new List<DbUpdateScript>();
        }
        /// <summary>
        /// Builds the same request and endpoint as the EventLog overload, but with two differences.
        /// Errors go to the ILoggingService together with the ExCoreInfo. Failures return null
        /// instead of an empty list, and no blank-body check is made before deserializing.
        /// </summary>
        public static async Task<List<DbUpdateScript>> GetDbUpdates(string uri, string clientId, int lastTableId, int lastSPId, int lastViewId, ILoggingService logger, ExCoreInfo exCore, bool isAlpha, bool isBeta, bool isProd)
        {
            try
            {
                DbScriptsRequest dbScriptRequest = new DbScriptsRequest();
                dbScriptRequest.ClientId = clientId;
                dbScriptRequest.IsAlpha = isAlpha;
                dbScriptRequest.IsBeta = isBeta;
                dbScriptRequest.IsProd = isProd;
                dbScriptRequest.LastTableUpdateId = lastTableId;
                dbScriptRequest.LastViewUpdateId = lastViewId;
                dbScriptRequest.LastStoredProcUpdateId = lastSPId;

                var handler = new HttpClientHandler();
                // Create wrapping HTTP Client
                HttpClient client = new HttpClient(handler);
                // Set client base address
                client.BaseAddress = new Uri(uri);
                // Set request headers
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                client.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue();
                client.DefaultRequestHeaders.CacheControl.NoCache = true;

                // Get HTTP response from async operations
                string jsonBody = JsonConvert.SerializeObject(dbScriptRequest);
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                string postEndPoint = "/DbUpdateScripts/get-scripts";
                var response = await client.PostAsync(postEndPoint, stringContent);
                if (response != null)
                {
                    string body = response.Content.ReadAsStringAsync().Result;
                    // The deserialized list is returned as-is. Callers of this overload must be
                    // ready for null as well as for a list.
                    List<DbUpdateScript> scripts = JsonConvert.DeserializeObject<List<DbUpdateScript>>(body);
                    return scripts;
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCore);
            }
            // Reached after an exception has been logged, or if the response was null.
            return null;
        }
    }
}
