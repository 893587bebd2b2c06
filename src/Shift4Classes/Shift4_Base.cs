/*
 * Talks to the Shift4 UTG REST gateway for the point-of-sale client. Static fields cache one
 * workstation's credit and prepaid connection settings, and BuildUrl reads the cached credit
 * settings to form request URLs. The DELETE, GET and POST senders use HttpWebRequest and return
 * either the raw response body or a small JSON object carrying ErrorMessage, and on some paths
 * IsTimeout. Callers inspect that string with CheckIsTimeout and CheckIsBadRequest rather than
 * catching exceptions. A LoadWkstSettings call must run first, or BuildUrl falls back to the
 * development host with no port and UpdateWkstSettings_AccessToken finds no settings object.
 * Invoice numbers come from database procedures through the persistence services.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using static EntityServices.Shift4Classes.Models.Shift4Models;
using System.IO;
using System.Security.Policy;
using static EntityServices.Shift4Classes.Models.MasterCrUTGPostedResponse;
using RT2_5.Models.Unmapped;
using EntityServices.Shift4Classes.Models;
using Newtonsoft.Json;
using static EntityServices.Shift4Classes.Models.merchDlvrAddressInfoStruct;
using static EntityServices.Shift4Classes.Models.Shift4HeaderInfo;
using System.Net.Sockets;
using System.Diagnostics;
using System.ServiceModel;
using System.Windows.Forms;
using IdeaBlade.Persistence;
using EntityServices.Services;
using RT2_5.Models;
using EntityServices.DTO;
using RT2_5.Models.Interfaces;

namespace EntityServices.Shift4Classes
{
    /// <summary>
    /// Everything here is static, so the cached settings are shared by every caller in the process;
    /// loading settings for one workstation replaces what any earlier load stored.
    /// </summary>
    public static class Shift4_Base
    {
        public const string CommErrorString = "{ \"ErrorMessage\": \"{0}\" }";
        /// <summary>
        /// CheckIsTimeout compares a result against this exact text by equality, in addition to its
        /// substring tests.
        /// </summary>
        public const string TimeoutString = "{ \"ErrorMessage\": \"The operation has timed out\" }";
        /// <summary>
        /// Starts with a comma so it can be spliced in before an error object's closing brace, e.g.
        /// message "x" gives { "ErrorMessage": "x" , "IsTimeout": "true" }.
        /// </summary>
        public const string isTimeoutString = @", ""IsTimeout"": ""true"" ";

        // Tests against the exception messages we have seen as Timeouts
        private const string _isTimeoutTest1 = "The operation has timed out";
        /// <summary>
        /// This is a substring of _isTimeoutTest1, so any result that matches Test1 also matches
        /// this one; the checks are ordinal and case-sensitive.
        /// </summary>
        private const string _isTimeoutTest2 = "timed out";
        private const string _isTimeoutTest3 = "INTERNET FAILURE:  Timeout waiting for response across the Internet DEFAULT";
        private const string _isTimeoutTest4 = "INTERNET FAILURE";
        private const string _unexpectedError1 = "The underlying connection was closed: An unexpected error occurred on a receive.";
        /// <summary>
        /// Matched as a substring of WebException messages, which in .NET take the form "The remote
        /// server returned an error: (400) Bad Request."
        /// </summary>
        private const string _badRequestString = "(400) Bad Request";

        public const string ClientGUID = "YOUR-SHIFT4-CLIENT-GUID";
        /// <summary>
        /// Path segment placed between host[:port] and the pathType/method segments in BuildUrl.
        /// </summary>
        public const string BaseUrlPath = "api/rest/v1";

        /// <summary>
        /// Host names only, with no scheme; BuildUrl takes the scheme from EntityDevSettings. The
        /// dev host is the credit URL fallback when no credit settings are loaded.
        /// </summary>
        public const string BaseUrl_Dev = "utgapi.shift4test.com";
        /// <summary>
        /// Used when a SHIFT4 DataCap row has a blank Server1, and by LoadWkstSettings_Test.
        /// </summary>
        public const string BaseUrl_Prod = "utg.shift4api.net";

        /// <summary>
        /// The K specifier appends the time-zone offset, or Z for UTC values, after the
        /// milliseconds.
        /// </summary>
        public const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ss.fffK"; 

        // Credit
        public static string UrlBase_credit => _creditSettings?.UrlBase ?? BaseUrl_Dev;
        /// <summary>
        /// Zero, whether from no settings or from an IpPort of 0, makes BuildUrl leave the port out
        /// of the authority.
        /// </summary>
        public static long UtgPort_credit => _creditSettings?.UtgPort ?? 0;
        public static bool Enabled_credit => _creditSettings?.Enabled ?? false;
        /// <summary>
        /// Empty when nothing is loaded; the send methods then add no AccessToken header, because
        /// they skip blank tokens.
        /// </summary>
        public static string AccessToken_credit => _creditSettings?.AccessToken ?? string.Empty;

        // Pre Paid
        public static string UrlBase_prepaid => _prepaidSettings?.UrlBase ?? string.Empty;
        /// <summary>
        /// Unlike the credit host, the prepaid host falls back to an empty string rather than a
        /// default host.
        /// </summary>
        public static long UtgPort_prepaid => _prepaidSettings?.UtgPort ?? 0;
        public static bool Enabled_prepaid => _prepaidSettings?.Enabled ?? false;
        public static string AccessToken_prepaid => _prepaidSettings?.AccessToken ?? string.Empty;


        /// <summary>
        /// Both stay null until a Load method finds a SHIFT4 DataCap row; the properties above turn
        /// null into their defaults.
        /// </summary>
        private static Shift4WkstSettingsViewModel _creditSettings = null;
        private static Shift4WkstSettingsViewModel _prepaidSettings = null;


        /// <summary>
        /// Replaces the credit settings with the production host, an empty token and port 0.
        /// Prepaid settings are left untouched.
        /// </summary>
        public static void LoadWkstSettings_Test()
        {
            _creditSettings = new Shift4WkstSettingsViewModel(BaseUrl_Prod, string.Empty, 0);
        }

        /// <summary>
        /// Resolves the credit connection for a workstation in two steps. First it takes the
        /// company-level Shift4 token, then it lets the workstation's credit-enabled DataCap row
        /// supply the host, the port and an overriding token. _creditSettings changes only when
        /// that row exists and its provider is SHIFT4.
        /// </summary>
        public static void LoadWkstSettings_Credit(PersistenceManager manager, long companyCode,
                                            long workstationId, ILoggingService logger,
                                            QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            // Stays empty if no company setting row exists, so the workstation row is then the
            // only source of a token.
            string accessToken = string.Empty;
            Shift4SettingService service = new Shift4SettingService();
            {
                Shift4SettingSearchDTO dto = new Shift4SettingSearchDTO(companyCode);
                EntityList<Shift4Setting> list = service.SearchBy(manager, dto, logger, queryStrategy, exCoreInfo.LoggingLevel);
                // Only the first returned row is used; any further rows for the company are
                // ignored.
                if(list != null && list.Count > 0)
                {
                    Shift4Setting setting = list.FirstOrDefault();
                    if(setting != null  &&  !setting.IsNullEntity )
                    {
                        accessToken = setting.AccessToken;
                    }
                }
            }

            DataCapSettingsService dcService = new DataCapSettingsService();
            {
                DataCapSettings dataCapSettings = dcService.GetByWorkstationEnableCredit(manager, workstationId, logger, queryStrategy, exCoreInfo.LoggingLevel);
                // If this test fails, _creditSettings keeps whatever it held before, possibly
                // null, and the company token read above is not stored anywhere.
                if(dataCapSettings != null  &&  !dataCapSettings.IsNullEntity  &&  dataCapSettings.ProviderEnum.Equals((int)RT2_5.Models.DataCapSettings.ProviderEnums.SHIFT4) )
                {
                    // A blank or whitespace Server1 falls back to the production host.
                    string baseUrl = (!string.IsNullOrWhiteSpace(dataCapSettings.Server1)) ? dataCapSettings.Server1 : BaseUrl_Prod;
                    // Precedence: a non-blank workstation token wins. With company token "A" and a
                    // blank workstation token, "A" is kept; with workstation token "B", "B" is
                    // used.
                    if ( !string.IsNullOrWhiteSpace(dataCapSettings.AccessToken) ) { accessToken = dataCapSettings.AccessToken; }
                    // IpPort becomes UtgPort, which BuildUrl appends only when it is above zero.
                    _creditSettings = new Shift4WkstSettingsViewModel(baseUrl, accessToken, dataCapSettings.IpPort);
                }
            }
        }

        /// <summary>
        /// Same two-step resolution as the credit loader, but it reads the prepaid-enabled DataCap
        /// row and writes _prepaidSettings. BuildUrl never reads the prepaid settings.
        /// </summary>
        public static void LoadWkstSettings_PrePaid(PersistenceManager manager, long companyCode,
                                            long workstationId, ILoggingService logger,
                                            QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            string accessToken = string.Empty;
            Shift4SettingService service = new Shift4SettingService();
            {
                Shift4SettingSearchDTO dto = new Shift4SettingSearchDTO(companyCode);
                EntityList<Shift4Setting> list = service.SearchBy(manager, dto, logger, queryStrategy, exCoreInfo.LoggingLevel);
                if(list != null && list.Count > 0)
                {
                    Shift4Setting setting = list.FirstOrDefault();
                    if(setting != null && !setting.IsNullEntity)
                    {
                        accessToken = setting.AccessToken;
                    }
                }
            }

            DataCapSettingsService dcService = new DataCapSettingsService();
            {
                DataCapSettings dataCapSettings = dcService.GetByWorkstationEnablePrePaid(manager, workstationId, logger, queryStrategy, exCoreInfo.LoggingLevel);
                if(dataCapSettings != null && !dataCapSettings.IsNullEntity && dataCapSettings.ProviderEnum.Equals((int)RT2_5.Models.DataCapSettings.ProviderEnums.SHIFT4))
                {
                    string baseUrl = (!string.IsNullOrWhiteSpace(dataCapSettings.Server1)) ? dataCapSettings.Server1 : BaseUrl_Prod;
                    if (!string.IsNullOrWhiteSpace(dataCapSettings.AccessToken)) { accessToken = dataCapSettings.AccessToken; }
                    _prepaidSettings = new Shift4WkstSettingsViewModel(baseUrl, accessToken, dataCapSettings.IpPort);
                }
            }
        }

        /// <summary>
        /// Precondition: a prior load must have assigned _creditSettings. While it is still null,
        /// this dereference throws NullReferenceException. Prepaid settings are not changed.
        /// </summary>
        public static void UpdateWkstSettings_AccessToken(string accessToken)
        {
            _creditSettings.AccessToken = accessToken;
        }

        /// <summary>
        /// Builds the URL from the credit settings only, whatever pathType is. With host "h", port
        /// 8443, pathType "transactions" and method "sale" it gives
        /// {scheme}://h:8443/api/rest/v1/transactions/sale; with port 0 the ":8443" part is
        /// omitted.
        /// </summary>
        public static string BuildUrl(string pathType, string method)
        {
            string port = (UtgPort_credit > 0) ? $":{UtgPort_credit}" : string.Empty;
            string uri = $"{EntityDevSettings.Default.Shift4_UrlScheme}://{UrlBase_credit}{port}/{BaseUrlPath}/{pathType}/{method}";
            return uri;
        }

        /// <summary>
        /// Case-sensitive substring test for "(400) Bad Request". A null resultString throws
        /// instead of returning false.
        /// </summary>
        public static bool CheckIsBadRequest(string resultString)
        {
            bool flag = false;
            if (resultString.Contains(_badRequestString))
            { flag = true; }
            return flag;
        }

        /// <summary>
        /// Returns true for a broad set of failure texts, not only timeouts: any "(400)" or "(500)"
        /// status, "Bad Request.", "Internal Server Error." or the lowercase word "error" counts as
        /// well. A result holding "responseCode":"D", written exactly with no spaces, is checked
        /// first and always returns false, and then no dialog is shown.
        /// </summary>
        public static bool CheckIsTimeout(string resultString, int secondsToWait=5)
        {
            bool flag = false;

            // These are our Timeout Tests

            if (resultString.Contains("\"responseCode\":\"D\""))
            { flag = false; }
            else if(resultString.Contains("(504) Gateway Timeout") 
                ||  resultString.Contains("Timeout") 
                ||  resultString.Contains("(500) Internal Server Error.") 
                ||  resultString.Contains("(400) Bad Request.") 
                ||  resultString.Contains("(500)") 
                ||  resultString.Contains("(400)")
                ||  resultString.Contains("Internal Server Error.")
                ||  resultString.Contains("Bad Request.")
                ||  resultString == TimeoutString
                ||  resultString.Contains(isTimeoutString)
                ||  resultString.Contains(_isTimeoutTest1)
                ||  resultString.Contains(_isTimeoutTest2)
                ||  resultString.Contains(_isTimeoutTest3)
                ||  resultString.Contains(_isTimeoutTest4)
                ||  resultString.Contains(_unexpectedError1)
                ||  resultString.Contains("error")
            )
            {
                // The first matching test is enough. Because of the Contains("Timeout") test,
                // TimeoutString and isTimeoutString also match here before their own checks are
                // reached.
                flag = true;

                // Trying to introduce a delay if there was a timeout...
                using (Shift4TimeoutWaitForm form = new Shift4TimeoutWaitForm(secondsToWait))
                {
                    // Shows a modal dialog built with secondsToWait, so this call blocks until the
                    // form closes. Its result is ignored, and true is returned however the form
                    // closes.
                    if(form.ShowDialog() == DialogResult.OK)
                    {

                    }
                }
            }
                    

            return flag;
        }

        /// <summary>
        /// Reads the company's next Shift4 invoice number through a procedure-backed service. It
        /// returns an empty string when no row comes back, when the row or its value is null, or
        /// when any exception occurs. Callers therefore have to treat an empty string as "no
        /// number".
        /// </summary>
        public static string GetNextInvoiceNumber(
            PersistenceManager manager, ILoggingService logger,
            QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
		    string result = string.Empty;

		    try
		    {
			    procGetShift4InvoiceNumService service = new procGetShift4InvoiceNumService();
                {
				    procGetShift4InvoiceNumSearchDTO dto = new procGetShift4InvoiceNumSearchDTO(exCoreInfo.CompanyCode);
				
				    EntityList<procGetShift4InvoiceNum> procList = service.SearchBy(manager, dto, logger, queryStrategy, exCoreInfo.LoggingLevel);
				    if(procList != null && procList.Count > 0)
				    {
					    procGetShift4InvoiceNum proc = procList.FirstOrDefault();
					    // Interpolating a null proc, or a null NextInvoiceNumber, yields "", not
					    // the text "null".
					    result = $"{proc?.NextInvoiceNumber}";
				    }
			    }
            }
		    catch (Exception ex)
		    {
                // The exception is logged and swallowed, so the method still returns the empty
                // result instead of throwing.
                logger.LogException(ex, exCoreInfo);
		    }

		    return result;
    	}

        /// <summary>
        /// Has the same shape and the same empty-string results as GetNextInvoiceNumber, but
        /// queries through procGetShift4InvoiceNumAndIncrementService, using the same search DTO.
        /// It also traces the value it returns.
        /// </summary>
        public static string GetNextInvoiceNumberAndIncrement(
            PersistenceManager manager, ILoggingService logger,
            QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
		    string result = string.Empty;

		    try
		    {
			    procGetShift4InvoiceNumAndIncrementService service = new procGetShift4InvoiceNumAndIncrementService();
                {
				    procGetShift4InvoiceNumSearchDTO dto = new procGetShift4InvoiceNumSearchDTO(exCoreInfo.CompanyCode);
				
				    EntityList<procGetShift4InvoiceNumAndIncrement> procList = service.SearchBy(manager, dto, logger, queryStrategy, exCoreInfo.LoggingLevel);
				    if(procList != null && procList.Count > 0)
				    {
					    procGetShift4InvoiceNumAndIncrement proc = procList.FirstOrDefault();
					    result = $"{proc?.NextInvoiceNumber}";
				    }
			    }
            }
		    catch(Exception ex)
		    {
                logger.LogException(ex, exCoreInfo);
		    }

            // Runs after the try/catch, so a failed lookup is traced as an empty number.
            logger.LogTrace("Current Shift4 Invoice Num: " + result, exCoreInfo.LoggingLevel);
		    return result;
        }

        /// <summary>
        /// Sends a DELETE to uri with the Shift4 headers and an optional JSON body. It returns the
        /// response body, or for any exception an ErrorMessage object built from the exception
        /// message. That object never carries the IsTimeout flag, so CheckIsTimeout has to rely on
        /// the message text.
        /// </summary>
        public static string SendRequest_Delete(string uri, Shift4HeaderInfo headerInfo, string Post, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            string rtnString = string.Empty;
            HttpWebRequest request = null;
            try
            {
                // Logging header
                string traceString = $"Shift4 Request Info Delete:";
                // The trace lists the header values except the access token; the Post body is
                // logged in full.
                traceString += $"{Environment.NewLine}CompanyName: {headerInfo.CompanyName}";
                traceString += $"{Environment.NewLine}GlobalTimeoutSeconds: {headerInfo.GlobalTimeoutSeconds}";
                traceString += $"{Environment.NewLine}InterfaceName: {headerInfo.InterfaceName}";
                traceString += $"{Environment.NewLine}InterfaceVersion: {headerInfo.InterfaceVersion}";
                traceString += $"{Environment.NewLine}Invoice: {headerInfo.Invoice}";
                traceString += $"{Environment.NewLine}Request URL: {uri}";
                traceString += $"{Environment.NewLine}Post Data: {Post}";
                logger.LogTrace(traceString, exCoreInfo.LoggingLevel);

                // Set Tls Protocol
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // Create Client
                request = (HttpWebRequest)WebRequest.Create(uri);
                // GlobalTimeoutSeconds is converted to the milliseconds HttpWebRequest expects,
                // e.g. 30 becomes 30000.
                request.Timeout = headerInfo.GlobalTimeoutSeconds * 1000;
                request.Method = "DELETE";
                request.ContentType = "application/json";

                // Setup Headers
                request.Headers.Add($"InterfaceVersion:{headerInfo.InterfaceVersion}");
                request.Headers.Add($"InterfaceName: {headerInfo.InterfaceName}");
                request.Headers.Add($"CompanyName: {headerInfo.CompanyName}");

                // AccessToken and Invoice are sent only when non-blank; the other three headers
                // are always added, even when their values are empty.
                if (!string.IsNullOrWhiteSpace(headerInfo.AccessToken))
                    request.Headers.Add($"AccessToken: {headerInfo.AccessToken}");

                if (!string.IsNullOrWhiteSpace(headerInfo.Invoice))
                    request.Headers.Add($"Invoice: {headerInfo.Invoice}");

                UTF8Encoding encoding = new UTF8Encoding();
                // A body is written only for a non-blank Post. Opening the request stream must
                // happen before GetResponse, which then sends the request.
                if (!string.IsNullOrWhiteSpace(Post))
                {
                    byte[] data = encoding.GetBytes(Post.ToString());
                    using (var requestStream = request.GetRequestStream())
                    {
                        requestStream.Write(data, 0, data.Length);
                    }
                }

                // GetResponse throws WebException for non-success status codes and timeouts. In
                // this method these land in the single generic catch, so any error body the server
                // returned is not read.
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                using (var responseStream = response.GetResponseStream())
                {
                    rtnString = new StreamReader(responseStream).ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
                // The exception message is placed between the quotes unchanged, e.g. "The
                // operation has timed out" gives { "ErrorMessage": "The operation has timed out"
                // }.
                rtnString = $"{{ \"ErrorMessage\": \"{ex.Message}\" }}";
            }
            finally
            {
                // Abort runs on every path once the request exists, after the body has been read,
                // so the connection is released. Any exception it raises is discarded so the
                // raw-response trace still runs.
                try
                {
                    //// this ensures that the socket is free 
                    if (request != null) { request.Abort(); }
                }
                catch {/* NOTHING TO DO HERE */}

                // Logging
                logger.LogTrace("Shift4 Raw Response: " + rtnString, exCoreInfo.LoggingLevel);
            }

            return rtnString;
        }

        /// <summary>
        /// Sends a GET with the same headers as the other senders. Unlike DELETE it handles
        /// WebException separately: it tries to pull a readable error text out of the server's
        /// error body and marks timeouts with IsTimeout. Other exceptions get a plain ErrorMessage
        /// object.
        /// </summary>
        public static string SendRequest_Get(string uri, Shift4HeaderInfo headerInfo, string Post, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            string rtnString = string.Empty;
            HttpWebRequest request = null;
            try
            {
                // Logging header
                string traceString = $"Shift4 Request Info GET:";
                traceString += $"{Environment.NewLine}CompanyName: {headerInfo.CompanyName}";
                traceString += $"{Environment.NewLine}GlobalTimeoutSeconds: {headerInfo.GlobalTimeoutSeconds}";
                traceString += $"{Environment.NewLine}InterfaceName: {headerInfo.InterfaceName}";
                traceString += $"{Environment.NewLine}InterfaceVersion: {headerInfo.InterfaceVersion}";
                traceString += $"{Environment.NewLine}Invoice: {headerInfo.Invoice}";
                traceString += $"{Environment.NewLine}Request URL: {uri}";
                traceString += $"{Environment.NewLine}Post Data: {Post}";
                logger.LogTrace(traceString, exCoreInfo.LoggingLevel);

                // Set Tls Protocol
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                // Create Client
                request = (HttpWebRequest)WebRequest.Create(uri);
                request.Timeout = headerInfo.GlobalTimeoutSeconds * 1000;
                request.Method = "GET";
                request.ContentType = "application/json";

                // Setup Headers
                request.Headers.Add($"InterfaceVersion:{headerInfo.InterfaceVersion}");
                request.Headers.Add($"InterfaceName: {headerInfo.InterfaceName}");
                request.Headers.Add($"CompanyName: {headerInfo.CompanyName}");

                if (!string.IsNullOrWhiteSpace(headerInfo.AccessToken))
                    request.Headers.Add($"AccessToken: {headerInfo.AccessToken}");

                if (!string.IsNullOrWhiteSpace(headerInfo.Invoice))
                    request.Headers.Add($"Invoice: {headerInfo.Invoice}");

                UTF8Encoding encoding = new UTF8Encoding();
                // Post must be blank for this verb. HttpWebRequest refuses GetRequestStream on
                // GET, so a non-blank Post throws, and the generic catch below turns that into an
                // ErrorMessage.
                if (!string.IsNullOrWhiteSpace(Post))
                {
                    byte[] data = encoding.GetBytes(Post.ToString());
                    using (var requestStream = request.GetRequestStream())
                    {
                        requestStream.Write(data, 0, data.Length);
                    }
                }

                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                using (var responseStream = response.GetResponseStream())
                {
                    rtnString = new StreamReader(responseStream).ReadToEnd();
                }
            }
            catch (WebException e)
            {
                // is this timeout
                bool isTimeout = (e.Message.Contains("Timeout") || e.Message.Contains(_isTimeoutTest1));

                // Trace Logging
                string traceString = "Shift4 Trace Logging";

                // Check ER BadRequest
                bool erIsBadRequest = e.Message.Contains(_badRequestString);
                if ( erIsBadRequest )
                    traceString += $"{Environment.NewLine}Shift4 Result is Bad Request";

                logger.LogException(e, exCoreInfo);
                // For HTTP error statuses this holds the server's response. It is null for
                // failures with no response, such as timeouts or connection errors, and those take
                // the else branch.
                WebResponse response = e.Response;
                try
                {
                    if (response != null)
                    {
                        traceString += $"{Environment.NewLine}Exception Response found";
                        using (var responseStream = response.GetResponseStream())
                        {
                            string result = new StreamReader(responseStream).ReadToEnd();
                            if (!string.IsNullOrWhiteSpace(result))
                            {
                                traceString += $"{Environment.NewLine}Exception Response contents not null";
                                // Expects a body shaped like
                                // {"result":[{"error":{"longText":"..."}}]}. Only the first
                                // result's error.longText is used.
                                resultWrapper resultWrapper = JsonConvert.DeserializeObject<resultWrapper>(result);
                                if(resultWrapper != null  &&  resultWrapper.result != null)
                                {
                                    // If the result list is empty, First throws. The inner catch
                                    // then falls back to the WebException message, so malformed
                                    // JSON ends up in the same place.
                                    result res = resultWrapper.result.First();
                                    if (res != null  &&  res.error != null && !string.IsNullOrWhiteSpace(res.error.longText))
                                    {
                                        traceString += $"{Environment.NewLine}Response longText: {res.error.longText}";
                                        // Prefers the gateway's own longText over the generic
                                        // WebException message, e.g. longText "Invalid card" gives
                                        // { "ErrorMessage": "Invalid card" }, plus the IsTimeout
                                        // part when the message mentioned a timeout.
                                        rtnString = $"{{ \"ErrorMessage\": \"{res.error.longText}\" {(isTimeout ? isTimeoutString : string.Empty)}}}";
                                    }
                                    else
                                    {
                                        traceString += $"{Environment.NewLine}Response object was empty";
                                        rtnString = $"{{ \"ErrorMessage\": \"{e.Message}\" {(isTimeout ? isTimeoutString : string.Empty)}}}";
                                    }
                                }
                                else
                                {
                                    traceString += $"{Environment.NewLine}Could not convert Response to object";
                                    rtnString = $"{{ \"ErrorMessage\": \"{e.Message}\" {(isTimeout ? isTimeoutString : string.Empty)}}}";
                                }
                            }
                            else
                            {
                                traceString += $"{Environment.NewLine}Exception Response contents null";
                                rtnString = $"{{ \"ErrorMessage\": \"{e.Message}\" {(isTimeout ? isTimeoutString : string.Empty)}}}";
                            }
                        }
                    }
                    else
                    {
                        traceString += $"{Environment.NewLine}Exception Response was null";
                        rtnString = $"{{ \"ErrorMessage\": \"{e.Message}\" {(isTimeout ? isTimeoutString : string.Empty)}}}";
                    }
                }
                catch(Exception jex)
                {
                    logger.LogException(jex, exCoreInfo);
                    // Covers any failure while reading or parsing the error body, returning the
                    // original WebException message instead.
                    rtnString = $"{{ \"ErrorMessage\": \"{e.Message}\" {(isTimeout ? isTimeoutString : string.Empty)}}}";
                }
                // The trace records which branch produced rtnString, including whether the status
                // was a bad request.
                logger.LogTrace(traceString, exCoreInfo.LoggingLevel);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
                // Non-web exceptions never get the IsTimeout part here, unlike the POST sender's
                // generic catch.
                rtnString = $"{{ \"ErrorMessage\": \"{ex.Message}\" }}";
            }
            finally
            {
                try
                {
                    //// this ensures that the socket is free 
                    if (request != null) { request.Abort(); }
                }
                catch {/* NOTHING TO DO HERE */}

                // Logging
                logger.LogTrace("Shift4 Raw Response: " + rtnString, exCoreInfo.LoggingLevel);
            }

            return rtnString;
        }

        /// <summary>
        /// Sends a POST the same way the GET sender does, and parses WebException error bodies the
        /// same way. While the call blocks, it keeps a swipe-card popup on screen, and it traces
        /// timing marks around the gateway exchange.
        /// </summary>
        public static string SendRequest_Post(string uri, Shift4HeaderInfo headerInfo, string Post, ILoggingService logger, ExCoreInfo exCoreInfo )
        {
            Stopwatch sw = Stopwatch.StartNew();

            string rtnString = string.Empty;

            using(EpsSwipeCardPopup popup = new EpsSwipeCardPopup())
            {
                // Show is modeless, and Refresh forces the popup to paint now, because the
                // blocking GetResponse below keeps the UI thread from handling paint messages.
                popup.Show();
                popup.Refresh();

                    HttpWebRequest request = null;
                    string traceString = "Shift4 Request Info POST:";
                    string traceName = "Shift4 SendRequest_Post Trace";
                    try
                    {
                        // Logging header
                        traceString += $"{Environment.NewLine}CompanyName: {headerInfo.CompanyName}";
                        traceString += $"{Environment.NewLine}GlobalTimeoutSeconds: {headerInfo.GlobalTimeoutSeconds}";
                        traceString += $"{Environment.NewLine}InterfaceName: {headerInfo.InterfaceName}";
                        traceString += $"{Environment.NewLine}InterfaceVersion: {headerInfo.InterfaceVersion}";
                        traceString += $"{Environment.NewLine}Invoice: {headerInfo.Invoice}";
                        traceString += $"{Environment.NewLine}Request URL: {uri}";
                        traceString += $"{Environment.NewLine}Post Data: {Post}";
                        // Uses the overload with a trace name, so all POST trace lines share
                        // traceName.
                        logger.LogTrace(traceName, traceString, exCoreInfo.LoggingLevel);

                        // Set Tls Protocol
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                        // Create Client
                        request = (HttpWebRequest)WebRequest.Create(uri);
                        request.Timeout = headerInfo.GlobalTimeoutSeconds * 1000;
                        request.Method = "POST";
                        request.ContentType = "application/json";

                        // Setup Headers
                        request.Headers.Add($"InterfaceVersion:{headerInfo.InterfaceVersion}");
                        request.Headers.Add($"InterfaceName: {headerInfo.InterfaceName}");
                        request.Headers.Add($"CompanyName: {headerInfo.CompanyName}");

                        if (!string.IsNullOrWhiteSpace(headerInfo.AccessToken))
                            request.Headers.Add($"AccessToken: {headerInfo.AccessToken}");

                        if (!string.IsNullOrWhiteSpace(headerInfo.Invoice))
                            request.Headers.Add($"Invoice: {headerInfo.Invoice}");

                        UTF8Encoding encoding = new UTF8Encoding();
                        if (!string.IsNullOrWhiteSpace(Post))
                        {
                            byte[] data = encoding.GetBytes(Post.ToString());
                            using (var requestStream = request.GetRequestStream())
                            {
                                requestStream.Write(data, 0, data.Length);
                            }
                        }

                        // The stopwatch is passed by ref, with timing marks just before and just
                        // after the blocking gateway call.
                        logger.LogTrace(traceName, LogLineUtil.Timing("Starting Interaction With Shift4 UTG", ref sw), exCoreInfo.LoggingLevel );

                        HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                        using (var responseStream = response.GetResponseStream())
                        {
                            string currentDateTimePreResponse = DateTime.Now.ToString(DateTimeFormat);
                            rtnString = new StreamReader(responseStream).ReadToEnd();
                        }

                        logger.LogTrace(traceName, LogLineUtil.Timing("Finished Interaction With Shift4 UTG", ref sw), exCoreInfo.LoggingLevel );
                        
                    }
                    catch (WebException e)
                    {
                        // is this timeout
                        bool isTimeout = (e.Message.Contains("Timeout") || e.Message.Contains(_isTimeoutTest1));

                        // Trace Logging
                        string traceString2 = "Shift4 Trace Logging";

                        // Check ER BadRequest
                        bool erIsBadRequest = e.Message.Contains(_badRequestString);
                        if ( erIsBadRequest )
                            traceString2 += $"{Environment.NewLine}Shift4 Result is Bad Request";

                        logger.LogException(e, exCoreInfo);
                        // Same error-body handling as in SendRequest_Get: gateway longText is
                        // preferred, and the WebException message is the fallback on every other
                        // path.
                        WebResponse response = e.Response;
                        try
                        {
                            if (response != null)
                            {
                                traceString2 += $"{Environment.NewLine}Exception Response found";

                                using (var responseStream = response.GetResponseStream())
                                {
                                    string result = new StreamReader(responseStream).ReadToEnd();
                                    if (!string.IsNullOrWhiteSpace(result))
                                    {
                                        traceString2 += $"{Environment.NewLine}Exception Response contents not null";
                                        
                                        resultWrapper resultWrapper = JsonConvert.DeserializeObject<resultWrapper>(result);
                                        if(resultWrapper != null  &&  resultWrapper.result != null)
                                        {
                                            result res = resultWrapper.result.First();
                                            if (res != null  &&  res.error != null && !string.IsNullOrWhiteSpace(res.error.longText))
                                            {
                                                traceString2 += $"{Environment.NewLine}Response longText: {res.error.longText}";
                                                rtnString = $"{{ \"ErrorMessage\": \"{res.error.longText}\" {(isTimeout ? isTimeoutString : string.Empty)}}}";
                                            }
                                            else
                                            {
                                                traceString2 += $"{Environment.NewLine}Response object was empty";
                                                rtnString = $"{{ \"ErrorMessage\": \"{e.Message}\" {(isTimeout ? isTimeoutString : string.Empty)}}}";
                                            }
                                        }
                                        else
                                        {
                                            traceString2 += $"{Environment.NewLine}Could not convert Response to object";
                                            rtnString = $"{{ \"ErrorMessage\": \"{e.Message}\" {(isTimeout ? isTimeoutString : string.Empty)}}}";
                                        }
                                    }
                                    else
                                    {
                                        traceString2 += $"{Environment.NewLine}Exception Response contents null";
                                        rtnString = $"{{ \"ErrorMessage\": \"{e.Message}\" {(isTimeout ? isTimeoutString : string.Empty)}}}";
                                    }
                                }
                            }
                            else
                            {
                                traceString2 += $"{Environment.NewLine}Exception Response was null";
                                rtnString = $"{{ \"ErrorMessage\": \"{e.Message}\" {(isTimeout ? isTimeoutString : string.Empty)}}}";
                            }
                        }
                        catch(Exception jex)
                        {
                            logger.LogException(jex, exCoreInfo);
                            rtnString = $"{{ \"ErrorMessage\": \"{e.Message}\" {(isTimeout ? isTimeoutString : string.Empty)}}}";
                        }  
                        logger.LogTrace(traceName, traceString2, exCoreInfo.LoggingLevel );
                    }
                    catch(Exception ex)
                    {
                        string traceString3 = $"Shift4 Trace Logging Generic Exception{Environment.NewLine}Exception Type: {ex.GetType()}";

                        // Check ER BadRequest
                        bool erIsBadRequest = ex.Message.Contains(_badRequestString);
                        if ( erIsBadRequest )
                            traceString3 += $"{Environment.NewLine}Shift4 Result is Bad Request";

                        // Unlike the GET sender, a generic exception here can also carry the
                        // IsTimeout part when its message mentions a timeout.
                        bool isTimeout = (ex.Message.Contains("Timeout") || ex.Message.Contains(_isTimeoutTest1));
                        logger.LogException(ex, exCoreInfo);
                        rtnString = $"{{ \"ErrorMessage\": \"{ex.Message}\" {(isTimeout ? isTimeoutString : string.Empty)}}}";
                    }
                    finally
                    {
                        try
                        {
                            //// this ensures that the socket is free 
                            if (request != null) { request.Abort(); }
                        }
                        catch {/* NOTHING TO DO HERE */}

                        // Logging
                        logger.LogTrace(traceName, "Shift4 Raw Response: " + rtnString, exCoreInfo.LoggingLevel);
                    }

                // Runs after the try/catch/finally has set rtnString, so the popup is closed once
                // the exchange is over; the using block then disposes it.
                popup.Close();
            }

            // Stops the stopwatch started on entry, which covers the popup display as well as the
            // request.
            sw.Stop();

            return rtnString;
        }
    }
}
