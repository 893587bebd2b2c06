/*
 * Wraps the Shift4 gift card endpoints. Each public method checks that a shared access token in
 * Shift4_Base is set. Except for Cancel, it then draws an invoice number through Shift4_Base and
 * writes it into the caller's Shift4TransInfo. It builds a JSON body with a private builder, posts
 * it and deserializes the reply into a resultWrapper. Activate, Reload, Balance and Cancel use
 * AccessToken_credit; Allocate, Deactivate, Cashout and Reactivate use AccessToken_prepaid. A
 * missing token or any exception comes back as a resultWrapper with ErrorMessage set rather than
 * as a throw.
 */
using EntityServices.Shift4Classes.Models;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;

namespace EntityServices.Shift4Classes
{
    /// <summary>
    /// Has only static members, so an instance holds no state of its own.
    /// </summary>
    public  class Shift4_GiftCards
    {
        /// <summary>
        /// Passed to Shift4_Base.BuildUrl as the path type, together with each operation name such
        /// as activate, reload or balance.
        /// </summary>
        const string _pathType = "giftcards";

        /// <summary>
        /// Activates a card for transactionInfo.Total. The token check runs first, so a missing
        /// AccessToken_credit returns the error wrapper before any invoice number is drawn or any
        /// request is sent.
        /// </summary>
        public static resultWrapper Activate(PersistenceManager manager, Shift4TransInfo transactionInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                // IsNullOrWhiteSpace treats null, empty and whitespace-only tokens alike as
                // missing.
                if (string.IsNullOrWhiteSpace(Shift4_Base.AccessToken_credit) == false)
                {
                    string postURL = Shift4_Base.BuildUrl(_pathType, "activate");

                    // If the default data source key is available, the invoice lookup queries the
                    // data source before the cache; otherwise it uses the normal query strategy.
                    var isDataSource = manager.CheckDataSourceKey("default") == DataSourceKeyStatus.Available;
                    // Must run before the body is built, because the builder reads
                    // transactionInfo.InvoiceNum. The caller's object is changed in place, so it
                    // keeps the new invoice number after the call returns.
                    transactionInfo.InvoiceNum = Shift4_Base.GetNextInvoiceNumberAndIncrement(manager, logger, isDataSource ? QueryStrategy.DataSourceThenCache : QueryStrategy.Normal, exCoreInfo);

                    // Uses the credit token and the per-transaction timeout from transactionInfo,
                    // not the fixed 120 seconds used for the access token request.
                    var headerInfo = new Shift4HeaderInfo(Shift4_Base.AccessToken_credit, transactionInfo.TimeoutSeconds);
                    string requestJSON = BuildJSONBody_Activate(transactionInfo, logger, exCoreInfo);
                    string shift4Result = Shift4_Base.SendRequest_Post(postURL, headerInfo, requestJSON, logger, exCoreInfo);

                    // The response text is deserialized as it arrives; its fields map onto
                    // whatever resultWrapper declares.
                    return JsonConvert.DeserializeObject<resultWrapper>(shift4Result);
                }
                else
                {
                    logger.LogTrace("Shift4 AccessToken is NULL", exCoreInfo.LoggingLevel);
                    // Returns a wrapper instead of null, so callers can read ErrorMessage on this
                    // path as on the exception path.
                    return new resultWrapper { ErrorMessage = "Shift4 AccessToken is NULL" };
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
                // The message of any exception thrown during URL building, invoice lookup, posting
                // or deserialization becomes ErrorMessage. Errors inside the body builders are
                // caught there instead and never reach this handler.
                return new resultWrapper { ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// Allocates transactionInfo.Total using the prepaid token. Its body carries the same
        /// fields as Activate except the card block.
        /// </summary>
        public static resultWrapper Allocate(PersistenceManager manager, Shift4TransInfo transactionInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Shift4_Base.AccessToken_prepaid) == false)
                {
                    string postURL = Shift4_Base.BuildUrl(_pathType, "allocate");

                    var isDataSource = manager.CheckDataSourceKey("default") == DataSourceKeyStatus.Available;
                    // Drawn the same way as in Activate, so each allocation consumes its own
                    // invoice number.
                    transactionInfo.InvoiceNum = Shift4_Base.GetNextInvoiceNumberAndIncrement(manager, logger, isDataSource ? QueryStrategy.DataSourceThenCache : QueryStrategy.Normal, exCoreInfo);

                    var headerInfo = new Shift4HeaderInfo(Shift4_Base.AccessToken_prepaid, transactionInfo.TimeoutSeconds);
                    string requestJSON = BuildJSONBody_Allocate(transactionInfo, logger, exCoreInfo);
                    string shift4Result = Shift4_Base.SendRequest_Post(postURL, headerInfo, requestJSON, logger, exCoreInfo);

                    return JsonConvert.DeserializeObject<resultWrapper>(shift4Result);
                }
                else
                {
                    logger.LogTrace("Shift4 AccessToken is NULL", exCoreInfo.LoggingLevel);
                    return new resultWrapper { ErrorMessage = "Shift4 AccessToken is NULL" };
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
                return new resultWrapper { ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// Deactivates a card using the prepaid token. The caller's deactivationReason is passed as
        /// given into the card block of the body.
        /// </summary>
        public static resultWrapper Deactivate(PersistenceManager manager, Shift4TransInfo transactionInfo, string deactivationReason, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Shift4_Base.AccessToken_prepaid) == false)
                {
                    string postURL = Shift4_Base.BuildUrl(_pathType, "deactivate");

                    var isDataSource = manager.CheckDataSourceKey("default") == DataSourceKeyStatus.Available;
                    transactionInfo.InvoiceNum = Shift4_Base.GetNextInvoiceNumberAndIncrement(manager, logger, isDataSource ? QueryStrategy.DataSourceThenCache : QueryStrategy.Normal, exCoreInfo);

                    var headerInfo = new Shift4HeaderInfo(Shift4_Base.AccessToken_prepaid, transactionInfo.TimeoutSeconds);
                    // The reason string goes into the body without checks, so a null or empty
                    // reason is serialized as whatever value it holds.
                    string requestJSON = BuildJSONBody_Deactivate(transactionInfo, deactivationReason, logger, exCoreInfo);
                    string shift4Result = Shift4_Base.SendRequest_Post(postURL, headerInfo, requestJSON, logger, exCoreInfo);

                    return JsonConvert.DeserializeObject<resultWrapper>(shift4Result);
                }
                else
                {
                    logger.LogTrace("Shift4 AccessToken is NULL", exCoreInfo.LoggingLevel);
                    return new resultWrapper { ErrorMessage = "Shift4 AccessToken is NULL" };
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
                return new resultWrapper { ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// Follows the same steps as Deactivate but posts to the cashout endpoint. Its
        /// deactivationReason parameter fills the same card field in the body.
        /// </summary>
        public static resultWrapper Cashout(PersistenceManager manager, Shift4TransInfo transactionInfo, string deactivationReason, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Shift4_Base.AccessToken_prepaid) == false)
                {
                    string postURL = Shift4_Base.BuildUrl(_pathType, "cashout");

                    var isDataSource = manager.CheckDataSourceKey("default") == DataSourceKeyStatus.Available;
                    transactionInfo.InvoiceNum = Shift4_Base.GetNextInvoiceNumberAndIncrement(manager, logger, isDataSource ? QueryStrategy.DataSourceThenCache : QueryStrategy.Normal, exCoreInfo);

                    var headerInfo = new Shift4HeaderInfo(Shift4_Base.AccessToken_prepaid, transactionInfo.TimeoutSeconds);
                    string requestJSON = BuildJSONBody_Cashout(transactionInfo, deactivationReason, logger, exCoreInfo);
                    string shift4Result = Shift4_Base.SendRequest_Post(postURL, headerInfo, requestJSON, logger, exCoreInfo);

                    return JsonConvert.DeserializeObject<resultWrapper>(shift4Result);
                }
                else
                {
                    logger.LogTrace("Shift4 AccessToken is NULL", exCoreInfo.LoggingLevel);
                    return new resultWrapper { ErrorMessage = "Shift4 AccessToken is NULL" };
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
                return new resultWrapper { ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// Reactivates a card using the prepaid token. Its body marks the card present and carries
        /// no amount.
        /// </summary>
        public static resultWrapper Reactivate(PersistenceManager manager, Shift4TransInfo transactionInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Shift4_Base.AccessToken_prepaid) == false)
                {
                    string postURL = Shift4_Base.BuildUrl(_pathType, "reactivate");

                    var isDataSource = manager.CheckDataSourceKey("default") == DataSourceKeyStatus.Available;
                    transactionInfo.InvoiceNum = Shift4_Base.GetNextInvoiceNumberAndIncrement(manager, logger, isDataSource ? QueryStrategy.DataSourceThenCache : QueryStrategy.Normal, exCoreInfo);

                    var headerInfo = new Shift4HeaderInfo(Shift4_Base.AccessToken_prepaid, transactionInfo.TimeoutSeconds);
                    string requestJSON = BuildJSONBody_Reactivate(transactionInfo, logger, exCoreInfo);
                    string shift4Result = Shift4_Base.SendRequest_Post(postURL, headerInfo, requestJSON, logger, exCoreInfo);

                    return JsonConvert.DeserializeObject<resultWrapper>(shift4Result);
                }
                else
                {
                    logger.LogTrace("Shift4 AccessToken is NULL", exCoreInfo.LoggingLevel);
                    return new resultWrapper { ErrorMessage = "Shift4 AccessToken is NULL" };
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
                return new resultWrapper { ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// Reloads a card using the credit token. It builds its body with BuildJSONBody_Activate,
        /// so a reload sends the same fields as an activation: total, card present flag, invoice
        /// and terminal id.
        /// </summary>
        public static resultWrapper Reload(PersistenceManager manager, Shift4TransInfo transactionInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Shift4_Base.AccessToken_credit) == false)
                {
                    string postURL = Shift4_Base.BuildUrl(_pathType, "reload");
                    
                    // Chooses the same query strategy as the other methods, but holds it in a
                    // variable instead of computing it inline.
                    var queryStrategy = manager.CheckDataSourceKey("default") == DataSourceKeyStatus.Available ? QueryStrategy.DataSourceThenCache : QueryStrategy.Normal;
                    transactionInfo.InvoiceNum = Shift4_Base.GetNextInvoiceNumberAndIncrement(manager, logger, queryStrategy, exCoreInfo);

                    var headerInfo = new Shift4HeaderInfo(Shift4_Base.AccessToken_credit, transactionInfo.TimeoutSeconds);
                    // Shares the activation builder, so any change to BuildJSONBody_Activate also
                    // changes what Reload sends.
                    string requestJSON = BuildJSONBody_Activate(transactionInfo, logger, exCoreInfo);
                    string shift4Result = Shift4_Base.SendRequest_Post(postURL, headerInfo, requestJSON, logger, exCoreInfo);

                    return JsonConvert.DeserializeObject<resultWrapper>(shift4Result);
                }
                else
                {
                    logger.LogTrace("Shift4 AccessToken is NULL", exCoreInfo.LoggingLevel);
                    return new resultWrapper { ErrorMessage = "Shift4 AccessToken is NULL" };
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
                return new resultWrapper { ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// Queries a card balance with the credit token. Its body carries no amount, so
        /// transactionInfo.Total is ignored here.
        /// </summary>
        public static resultWrapper Balance(PersistenceManager manager, Shift4TransInfo transactionInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Shift4_Base.AccessToken_credit) == false)
                {
                    string postURL = Shift4_Base.BuildUrl(_pathType, "balance");

                    var isDataSource = manager.CheckDataSourceKey("default") == DataSourceKeyStatus.Available;
                    transactionInfo.InvoiceNum = Shift4_Base.GetNextInvoiceNumberAndIncrement(manager, logger, isDataSource ? QueryStrategy.DataSourceThenCache : QueryStrategy.Normal, exCoreInfo);

                    var headerInfo = new Shift4HeaderInfo(Shift4_Base.AccessToken_credit, transactionInfo.TimeoutSeconds);
                    string requestJSON = BuildJSONBody_Balance(transactionInfo, logger, exCoreInfo);
                    string shift4Result = Shift4_Base.SendRequest_Post(postURL, headerInfo, requestJSON, logger, exCoreInfo);

                    var toReturn = JsonConvert.DeserializeObject<resultWrapper>(shift4Result);

                    return toReturn;
                }
                else
                {
                    logger.LogTrace("Shift4 AccessToken is NULL", exCoreInfo.LoggingLevel);
                    return new resultWrapper { ErrorMessage = "Shift4 AccessToken is NULL" };
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
                return new resultWrapper { ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// Cancels by card token. It takes no PersistenceManager and draws no new invoice number,
        /// so the body sends the InvoiceNum already on transactionInfo. The caller must set that
        /// value, typically to the invoice of the transaction being cancelled.
        /// </summary>
        public static resultWrapper Cancel(Shift4TransInfo transactionInfo, string token, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Shift4_Base.AccessToken_credit) == false)
                {
                    string postURL = Shift4_Base.BuildUrl(_pathType, "cancel");
                    
                    // The timeout still comes from transactionInfo, even though no invoice step
                    // runs beforehand.
                    var headerInfo = new Shift4HeaderInfo(Shift4_Base.AccessToken_credit, transactionInfo.TimeoutSeconds);
                    // Unlike every other call, the body has no device block, so no terminal id is
                    // sent.
                    string requestJSON = BuildJSONBody_Cancel(transactionInfo, token, logger, exCoreInfo);
                    string shift4Result = Shift4_Base.SendRequest_Post(postURL, headerInfo, requestJSON, logger, exCoreInfo);

                    return JsonConvert.DeserializeObject<resultWrapper>(shift4Result);
                }
                else
                {
                    logger.LogTrace("Shift4 AccessToken is NULL", exCoreInfo.LoggingLevel);
                    return new resultWrapper { ErrorMessage = "Shift4 AccessToken is NULL" };
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
                return new resultWrapper { ErrorMessage = ex.Message };
            }
        }

        /// <summary>
        /// Builds the body for Activate and Reload from a timestamp, the total, a card present
        /// flag, the invoice number and the terminal id. Like every builder here, it logs any
        /// exception and returns an empty string, and the caller still posts that string.
        /// </summary>
        private static string BuildJSONBody_Activate(Shift4TransInfo transactionInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            string jsonBody = string.Empty;

            try
            {
                var tmp = new RequestTransaction();
                // Local time with milliseconds and, through K, the local UTC offset. Every builder
                // in this class uses the same format.
                tmp.dateTime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffK") + "";

                tmp.amount = new amount();
                tmp.amount.total = transactionInfo.Total;

                tmp.card = new cardResponse();
                // The present flag is sent as the string Y, not as a boolean. Activate, Reload,
                // Balance and Reactivate all send it.
                tmp.card.present = "Y";

                tmp.transaction = new transaction();
                // Reads the invoice number the public method assigned just before calling this
                // builder.
                tmp.transaction.invoice = transactionInfo.InvoiceNum;

                tmp.device = new device();
                tmp.device.terminalId = transactionInfo.TerminalId;

                jsonBody = JsonConvert.SerializeObject(tmp);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return jsonBody;
        }

        /// <summary>
        /// Builds the Allocate body with the same fields as the activate body except the card
        /// block: timestamp, total, invoice and terminal id.
        /// </summary>
        private static string BuildJSONBody_Allocate(Shift4TransInfo transactionInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            string jsonBody = string.Empty;

            try
            {
                var tmp = new RequestTransaction();
                tmp.dateTime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffK") + "";

                tmp.amount = new amount();
                tmp.amount.total = transactionInfo.Total;

                tmp.transaction = new transaction();
                tmp.transaction.invoice = transactionInfo.InvoiceNum;

                tmp.device = new device();
                tmp.device.terminalId = transactionInfo.TerminalId;

                jsonBody = JsonConvert.SerializeObject(tmp);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return jsonBody;
        }

        /// <summary>
        /// Builds the Balance body from the card present flag, invoice and terminal id; it has no
        /// amount block.
        /// </summary>
        private static string BuildJSONBody_Balance(Shift4TransInfo transactionInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            string jsonBody = string.Empty;

            try
            {
                var tmp = new RequestTransaction();
                tmp.dateTime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffK") + "";

                tmp.card = new cardResponse();
                tmp.card.present = "Y";

                tmp.transaction = new transaction();
                tmp.transaction.invoice = transactionInfo.InvoiceNum;

                tmp.device = new device();
                tmp.device.terminalId = transactionInfo.TerminalId;

                jsonBody = JsonConvert.SerializeObject(tmp);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return jsonBody;
        }

        /// <summary>
        /// Builds the Cancel body from only a timestamp, a card token object holding the given
        /// value, and the invoice number; it has no amount and no device.
        /// </summary>
        private static string BuildJSONBody_Cancel(Shift4TransInfo transactionInfo, string token, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            string jsonBody = string.Empty;

            try
            {
                var tmp = new RequestTransaction();
                tmp.dateTime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffK") + "";

                tmp.card = new cardResponse();
                // The token is nested as card.token.value, not set directly on the card.
                tmp.card.token = new cardToken();
                tmp.card.token.value = token;

                tmp.transaction = new transaction();
                tmp.transaction.invoice = transactionInfo.InvoiceNum;

                jsonBody = JsonConvert.SerializeObject(tmp);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return jsonBody;
        }

        /// <summary>
        /// Builds the Deactivate body. It puts deactivationReason in the card block alongside the
        /// invoice and terminal id, with no amount and no present flag.
        /// </summary>
        private static string BuildJSONBody_Deactivate(Shift4TransInfo transactionInfo, string deactivationReason, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            string jsonBody = string.Empty;

            try
            {
                var tmp = new RequestTransaction();
                tmp.dateTime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffK") + "";

                tmp.card = new cardResponse();
                tmp.card.deactivationReason = deactivationReason;

                tmp.transaction = new transaction();
                tmp.transaction.invoice = transactionInfo.InvoiceNum;

                tmp.device = new device();
                tmp.device.terminalId = transactionInfo.TerminalId;

                jsonBody = JsonConvert.SerializeObject(tmp);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return jsonBody;
        }

        /// <summary>
        /// Sets the same fields, in the same way, as BuildJSONBody_Deactivate. The two requests
        /// differ only in the endpoint their callers post to.
        /// </summary>
        private static string BuildJSONBody_Cashout(Shift4TransInfo transactionInfo, string deactivationReason, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            string jsonBody = string.Empty;

            try
            {
                var tmp = new RequestTransaction();
                tmp.dateTime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffK") + "";

                tmp.card = new cardResponse();
                tmp.card.deactivationReason = deactivationReason;

                tmp.transaction = new transaction();
                tmp.transaction.invoice = transactionInfo.InvoiceNum;

                tmp.device = new device();
                tmp.device.terminalId = transactionInfo.TerminalId;

                jsonBody = JsonConvert.SerializeObject(tmp);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return jsonBody;
        }

        /// <summary>
        /// Builds the Reactivate body with the same fields as BuildJSONBody_Balance: the present
        /// flag, invoice and terminal id, and no amount.
        /// </summary>
        private static string BuildJSONBody_Reactivate(Shift4TransInfo transactionInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            string jsonBody = string.Empty;

            try
            {
                var tmp = new RequestTransaction();
                tmp.dateTime = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffK") + "";

                tmp.card = new cardResponse();
                tmp.card.present = "Y";

                tmp.transaction = new transaction();
                tmp.transaction.invoice = transactionInfo.InvoiceNum;

                tmp.device = new device();
                tmp.device.terminalId = transactionInfo.TerminalId;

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
