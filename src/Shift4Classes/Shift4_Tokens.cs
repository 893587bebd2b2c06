/*
 * Sends a request to the Shift4 "tokens" path with the "add" action. Add checks that the shared
 * credit access token is set, builds the URL and header, picks a query strategy by whether the
 * "default" data source is available, takes the next invoice number from Shift4_Base and stores it
 * on the transaction info, then posts a JSON body and deserializes the reply into a resultWrapper.
 * Failures come back as a resultWrapper with ErrorMessage set rather than as thrown exceptions.
 */
using EntityServices.Shift4Classes.Models;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Net.Http;

namespace EntityServices.Shift4Classes
{
    public static class Shift4_Tokens
    {
        #region Properties
        /// <summary>
        /// First path segment passed to Shift4_Base.BuildUrl, which Add pairs with "add".
        /// </summary>
        private const string _pathType = "tokens";
        #endregion

        #region CRUD: Create, Read, Update, Delete methods
        /// <summary>
        /// Returns the deserialized server reply, or a resultWrapper carrying only ErrorMessage
        /// when the token is blank or any step throws.
        /// </summary>
        public static resultWrapper Add(PersistenceManager manager, Shift4TransInfo transactionInfo, ILoggingService logger, ExCoreInfo exCoreInfo, int secondsToWaitToRetry = 5)
        {
            try
            {
                // Nothing is sent when the shared credit token is null, empty or whitespace, and
                // that case falls through to the error result below.
                if (!string.IsNullOrWhiteSpace(EntityServices.Shift4Classes.Shift4_Base.AccessToken_credit))
                {
                    var url = Shift4_Base.BuildUrl(_pathType, "add");
                    var headerInfo = new Shift4HeaderInfo(EntityServices.Shift4Classes.Shift4_Base.AccessToken_credit, transactionInfo.TimeoutSeconds);
                    // Determine the query strategy based on whether the "default" data source is available
                    QueryStrategy queryStrategy = manager.CheckDataSourceKey("default") == DataSourceKeyStatus.Available
                       ? QueryStrategy.DataSourceThenCache
                       : QueryStrategy.Normal;

                    // Get the next invoice number based on the determined query strategy
                    transactionInfo.InvoiceNum = EntityServices.Shift4Classes.Shift4_Base.GetNextInvoiceNumberAndIncrement(manager, logger, queryStrategy, exCoreInfo);

                    // An empty string here means building the body threw and the exception was
                    // already logged.
                    string jsonParm = BuildJSONBody_TokenStore_Add(transactionInfo, logger, exCoreInfo);
                    var response = EntityServices.Shift4Classes.Shift4_Base.SendRequest_Post(url, headerInfo, jsonParm, logger, exCoreInfo);
                    // A reply that cannot be parsed as a resultWrapper throws and lands in the
                    // catch below.
                    return JsonConvert.DeserializeObject<resultWrapper>(response);
                }
                logger.LogTrace("Shift4 AccessToken is NULL", exCoreInfo.LoggingLevel);
                return new resultWrapper { ErrorMessage = "Shift4 AccessToken is NULL" };
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
                // Only the exception message is returned to the caller, while the full exception
                // goes to the logger.
                return new resultWrapper { ErrorMessage = ex.Message };
            }
        }
        #endregion

        #region BuildJSONBody
        private static string BuildJSONBody_TokenStore_Add(Shift4TransInfo transactionInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var jsonPayload = string.Empty;
            try
            {
                var returnInfo = new RequestTransaction();
                {
                    // Local time with millisecond precision, and the K specifier appends the UTC
                    // offset for a local DateTime.
                    returnInfo.dateTime = (DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffK")) ?? "";
                    returnInfo.device = new device();
                    returnInfo.device.terminalId = transactionInfo.TerminalId;
                };

                jsonPayload = JsonConvert.SerializeObject(returnInfo);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            // Stays the empty string if building or serializing the request threw.
            return jsonPayload;
        }
        #endregion

    }
}
