/*
 * Requests a Shift4 access token. AccessToken builds the credentials URL and gets a JSON body from
 * BuildAccessTokenJSON. It posts that body through Shift4_Base with a 120-second timeout and
 * deserializes the reply into a resultWrapper.
 */
using EntityServices.Shift4Classes.Models;
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;

namespace EntityServices.Shift4Classes
{
   public static class Shift4_Credentials
    {
        const string _pathType = "credentials";

        /// <summary>
        /// Unlike the gift card calls, this returns null when any step throws, so callers must
        /// check for null. The exception is logged first.
        /// </summary>
        public static resultWrapper AccessToken(string authToken, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                string postURL = Shift4_Base.BuildUrl(_pathType, "accesstoken");
                var headerInfo = new Shift4HeaderInfo();
                // Set on a header built without a token argument, unlike the gift card calls,
                // which pass their token and timeout into the constructor.
                headerInfo.GlobalTimeoutSeconds = 120;
                // An empty string returned here on failure is still posted, because nothing checks
                // the body before sending.
                string accessTokenJSON = BuildAccessTokenJSON(authToken, logger, exCoreInfo);
                string shift4Result = Shift4_Base.SendRequest_Post(postURL, headerInfo, accessTokenJSON, logger, exCoreInfo);

                return JsonConvert.DeserializeObject<resultWrapper>(shift4Result);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
                return null;
            }
        }

        /// <summary>
        /// Wraps the auth token and client GUID in a credential block with a local timestamp and
        /// serializes them. If serialization throws, the exception is logged and an empty string is
        /// returned.
        /// </summary>
        private static string BuildAccessTokenJSON(string authToken, ILoggingService logger, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            string jsonBody = string.Empty;
            try
            {
                var tmp = new RequestAccessToken();
                // The K specifier appends the local UTC offset, so the server receives local time
                // together with its offset, down to milliseconds.
                tmp.dateTime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffK") + "";
                tmp.credential = new RequestCredential();
                tmp.credential.authToken = authToken;
                tmp.credential.clientGuid = "YOUR-SHIFT4-CLIENT-GUID";

                jsonBody = JsonConvert.SerializeObject(tmp);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return jsonBody;
        }


    }



}
