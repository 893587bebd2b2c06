/*
 * Sends sale, refund, void and invoice-lookup requests to Shift4 endpoints under one shared path
 * segment and turns each JSON reply into a resultWrapper. Every request first checks the static
 * credit access token on Shift4_Base and, if it is blank, returns a wrapper carrying an error
 * message without any network call. Sale and both Refund overloads take a fresh invoice number
 * from Shift4_Base, store it on the caller's Shift4TransInfo, build a JSON body with a private
 * builder and post it. When the reply text or an exception message is judged a timeout, the
 * methods fall back to InvoiceInfo with that same invoice number, so the caller gets whatever the
 * processor recorded for it. Failures are reported through ErrorMessage on the returned wrapper.
 */
using DevExpress.XtraEditors;
using EntityServices.Shift4Classes.Models;
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace EntityServices.Shift4Classes
{
    public static class Shift4_Transactions
    {
        /// <summary>
        /// First path segment given to BuildUrl for every request in this class; only the second
        /// segment ("invoice", "refund", "sale") differs between calls.
        /// </summary>
        private static readonly string _pathType = "transactions";

        /// <summary>
        /// Looks up an existing invoice with a GET whose body is empty and whose invoice number
        /// travels in the header. Sale, Refund and Void use it as their recovery path after a
        /// timeout. Any exception, including a JSON parse failure, is logged and its message is
        /// returned in ErrorMessage.
        /// </summary>
        public static resultWrapper InvoiceInfo(string invoiceNum, int timeoutSeconds, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            resultWrapper _result;
            try
            {
                // A whitespace-only token counts as missing, the same as null or empty.
                if (! string.IsNullOrWhiteSpace(Shift4_Base.AccessToken_credit))
                {
                    var _url = Shift4_Base.BuildUrl(_pathType, "invoice");
                    var _headerValues = new Shift4HeaderInfo(Shift4_Base.AccessToken_credit, timeoutSeconds);
                    // The invoice number goes only in the header, so the body stays empty for this
                    // GET.
                    _headerValues.Invoice = invoiceNum;

                    string _bodyValues = string.Empty;

                    var result = Shift4_Base.SendRequest_Get(_url, _headerValues, _bodyValues, logger, exCoreInfo);

                    _result = JsonConvert.DeserializeObject<resultWrapper>(result);
                }
                else
                {
                    logger.LogTrace("Shift4 AccessToken is NULL", exCoreInfo.LoggingLevel);
                    _result = new resultWrapper();
                    _result.ErrorMessage = "Shift4 AccessToken is NULL";
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
                _result = new resultWrapper();
                _result.ErrorMessage = ex.Message;
            }

            return _result;
        }

        /// <summary>
        /// Refund whose card token, if any, comes from transactionInfo.Token. A new invoice number
        /// is drawn and incremented before the request is built, so each call uses up one number
        /// even when the post later fails.
        /// </summary>
        public static resultWrapper Refund(IdeaBlade.Persistence.PersistenceManager manager, Shift4TransInfo transactionInfo, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            resultWrapper _result;
            try
            {
                //HTTP Post ....
                if (!string.IsNullOrWhiteSpace(Shift4_Base.AccessToken_credit))
                {
                    var _url = Shift4_Base.BuildUrl(_pathType, "refund");
                    var _headerValues = new Shift4HeaderInfo(Shift4_Base.AccessToken_credit, transactionInfo.TimeoutSeconds);
                    // Stored on transactionInfo so that both timeout branches below can look up
                    // exactly this invoice. The caller's object keeps the new number afterwards.
                    transactionInfo.InvoiceNum = Shift4_Base.GetNextInvoiceNumberAndIncrement(manager, logger, queryStrategy, exCoreInfo);

                    string _data = BuildJSONBody_Refund(transactionInfo, logger, exCoreInfo);

                    string result = Shift4_Base.SendRequest_Post(_url, _headerValues, _data, logger, exCoreInfo);

                    // The second argument is the value Sale exposes as secondsToWaitToRetry; here
                    // it is fixed at 5. On a timeout the refund's outcome is unknown, so the
                    // lookup result replaces the post reply.
                    if (Shift4_Base.CheckIsTimeout(result,5))
                    {
                        return InvoiceInfo(transactionInfo.InvoiceNum, transactionInfo.TimeoutSeconds, logger, exCoreInfo);
                    }

                    _result = JsonConvert.DeserializeObject<resultWrapper>(result);
                }
                else
                {
                    logger.LogTrace("Shift4 AccessToken is NULL", exCoreInfo.LoggingLevel);
                    _result = new resultWrapper();
                    _result.ErrorMessage = "Shift4 AccessToken is NULL";
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);

                // Timeouts can also surface as exceptions, so the exception message gets the same
                // check and the same invoice lookup.
                if (Shift4_Base.CheckIsTimeout(ex.Message, 5))
                {
                    return InvoiceInfo(transactionInfo.InvoiceNum, transactionInfo.TimeoutSeconds, logger, exCoreInfo);
                }

                _result = new resultWrapper();
                _result.ErrorMessage = ex.Message;
            }

            return _result;
        }

        /// <summary>
        /// Same flow as the other Refund, except the caller's token argument is always placed in
        /// the card token, whatever transactionInfo.Token holds.
        /// </summary>
        public static resultWrapper Refund(IdeaBlade.Persistence.PersistenceManager manager, Shift4TransInfo transactionInfo, string token, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            resultWrapper _result;
            try
            {
                //HTTP Post ....
                if (!string.IsNullOrWhiteSpace(Shift4_Base.AccessToken_credit))
                {
                    var _url = Shift4_Base.BuildUrl(_pathType, "refund");
                    var _headerValues = new Shift4HeaderInfo(Shift4_Base.AccessToken_credit, transactionInfo.TimeoutSeconds);
                    transactionInfo.InvoiceNum = Shift4_Base.GetNextInvoiceNumberAndIncrement(manager, logger, queryStrategy, exCoreInfo);

                    string _data = BuildJSONBody_Refund(transactionInfo, token, logger, exCoreInfo);

                    string result = Shift4_Base.SendRequest_Post(_url, _headerValues, _data, logger, exCoreInfo);

                    if (Shift4_Base.CheckIsTimeout(result, 5))
                    {
                        return InvoiceInfo(transactionInfo.InvoiceNum, transactionInfo.TimeoutSeconds, logger, exCoreInfo);
                    }

                    _result = JsonConvert.DeserializeObject<resultWrapper>(result);
                }
                else
                {
                    logger.LogTrace("Shift4 AccessToken is NULL", exCoreInfo.LoggingLevel);
                    _result = new resultWrapper();
                    _result.ErrorMessage = "Shift4 AccessToken is NULL";
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);

                if (Shift4_Base.CheckIsTimeout(ex.Message, 5))
                {
                    return InvoiceInfo(transactionInfo.InvoiceNum, transactionInfo.TimeoutSeconds, logger, exCoreInfo);
                }

                _result = new resultWrapper();
                _result.ErrorMessage = ex.Message;
            }

            return _result;
        }

        /// <summary>
        /// Sale with timeout recovery that can ask the user, through a Yes/No dialog, whether to
        /// check with the processor again. A stopwatch writes timing trace lines around body
        /// building, sending and deserializing.
        /// </summary>
        public static resultWrapper Sale(PersistenceManager manager, Shift4TransInfo transactionInfo, ILoggingService logger, ExCoreInfo exCoreInfo, int secondsToWaitToRetry = 5)
        {
            Stopwatch _sw = Stopwatch.StartNew();
            var _trace = "Shift4 Sale Trace";
            resultWrapper _result;
            try
            {
                //HTTP Post ....
                if (!string.IsNullOrWhiteSpace(Shift4_Base.AccessToken_credit))
                {
                    var _url = Shift4_Base.BuildUrl(_pathType, "sale");
                    var _headerValues = new Shift4HeaderInfo(Shift4_Base.AccessToken_credit, transactionInfo.TimeoutSeconds);

                    // The default data source's availability picks the query strategy for the
                    // invoice counter: Available gives DataSourceThenCache, any other status gives
                    // Normal.
                    bool IsServerAvailable = (manager.CheckDataSourceKey("default") == DataSourceKeyStatus.Available);

                    transactionInfo.InvoiceNum = Shift4_Base.GetNextInvoiceNumberAndIncrement(manager, logger, IsServerAvailable ? QueryStrategy.DataSourceThenCache : QueryStrategy.Normal, exCoreInfo);

                    string _data = BuildJSONBody_Sale(transactionInfo, logger, exCoreInfo);
                    logger.LogTrace(_trace, LogLineUtil.Timing($"Sending To Shift4_Base", ref _sw), exCoreInfo.LoggingLevel);
                    string result = Shift4_Base.SendRequest_Post(_url, _headerValues, _data, logger, exCoreInfo);
                    _sw.Restart();
                    logger.LogTrace(_trace, LogLineUtil.Timing($"Returned From Shift4_Base", ref _sw), exCoreInfo.LoggingLevel);
                    _sw.Restart();
                    // Unlike Refund and Void, the timeout check uses the caller's
                    // secondsToWaitToRetry, which defaults to 5.
                    if (Shift4_Base.CheckIsTimeout(result, secondsToWaitToRetry))
                    {
                        _result = InvoiceInfo(transactionInfo.InvoiceNum, transactionInfo.TimeoutSeconds, logger, exCoreInfo);

                        // A null ErrorMessage becomes null through ?. and then false through ??,
                        // so the prompt only appears when the lookup error text starts with
                        // "Invoice Not Found ".
                        if (_result.ErrorMessage?.StartsWith("Invoice Not Found ") ?? false)
                        {
                            string msg = "There was an error while processing. " + Environment.NewLine + "Do you want to try checking with the processor to see if the card transaction was approved?";

                            // Yes runs one more lookup and returns its result. No returns the
                            // first lookup's result. There is no further retry in either case.
                            if (XtraMessageBox.Show(msg, "Retry?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                _result = InvoiceInfo(transactionInfo.InvoiceNum, transactionInfo.TimeoutSeconds, logger, exCoreInfo);
                            }
                        }

                        return _result;
                    }
                    _sw.Stop();
                    logger.LogTrace(_trace, LogLineUtil.Timing($"Deserializing Response", ref _sw, resetStopwatch: false), exCoreInfo.LoggingLevel);
                    // A reply that is not a timeout is returned directly, so the final return
                    // below is reached only for a missing token or a non-timeout exception.
                    return JsonConvert.DeserializeObject<resultWrapper>(result);
                }
                else
                {
                    // The missing-token branch writes a timing trace line where the other methods
                    // log the error text, but it returns the same ErrorMessage.
                    logger.LogTrace(_trace, LogLineUtil.Timing($"Returned From Shift4", ref _sw, resetStopwatch: false), exCoreInfo.LoggingLevel);
                    _result = new resultWrapper();
                    _result.ErrorMessage = "Shift4 AccessToken is NULL";
                    _sw.Stop();
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);

                // A timeout seen in an exception returns the lookup result directly, without the
                // user prompt used for a timed-out reply.
                if (Shift4_Base.CheckIsTimeout(ex.Message, secondsToWaitToRetry))
                {
                    return InvoiceInfo(transactionInfo.InvoiceNum, transactionInfo.TimeoutSeconds, logger, exCoreInfo);
                }

                _result = new resultWrapper();
                _result.ErrorMessage = ex.Message;
                _sw.Stop();
            }

            return _result;
        }

        /// <summary>
        /// Sends a DELETE to the same "invoice" endpoint that InvoiceInfo reads, with the invoice
        /// number in the header and an empty body. No new invoice number is drawn, and a timeout
        /// triggers a lookup of that same invoice.
        /// </summary>
        public static resultWrapper Void(string invoiceNum, int timeoutSeconds, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            resultWrapper _result;
            try
            {
                if (!string.IsNullOrWhiteSpace(Shift4_Base.AccessToken_credit))
                {
                    var _url = Shift4_Base.BuildUrl(_pathType, "invoice");
                    var _headerValues = new Shift4HeaderInfo(Shift4_Base.AccessToken_credit, timeoutSeconds);
                    _headerValues.Invoice = invoiceNum;

                    string _bodyValues = string.Empty;

                    string result = Shift4_Base.SendRequest_Delete(_url, _headerValues, _bodyValues, logger, exCoreInfo);

                    if (Shift4_Base.CheckIsTimeout(result, 5))
                    {
                        return InvoiceInfo(invoiceNum, timeoutSeconds, logger, exCoreInfo);
                    }

                    _result = JsonConvert.DeserializeObject<resultWrapper>(result);
                }
                else
                {
                    logger.LogTrace("Shift4 AccessToken is NULL", exCoreInfo.LoggingLevel);
                    _result = new resultWrapper();
                    _result.ErrorMessage = "Shift4 AccessToken is NULL";
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);

                if (Shift4_Base.CheckIsTimeout(ex.Message, 5))
                {
                    return InvoiceInfo(invoiceNum, timeoutSeconds, logger, exCoreInfo);
                }

                _result = new resultWrapper();
                _result.ErrorMessage = ex.Message;
            }

            return _result;
        }

        /// <summary>
        /// Builds the refund body from transactionInfo. apiOptions is set to null, and a card token
        /// is added only when transactionInfo.Token is not blank. If building fails, the exception
        /// is logged and an empty string is returned, which Refund still posts.
        /// </summary>
        private static string BuildJSONBody_Refund(Shift4TransInfo transactionInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            string result = string.Empty;
            try
            {
                RequestTransaction _body = new RequestTransaction();
                // The "K" specifier appends the local UTC offset, so the timestamp carries its
                // time zone.
                _body.dateTime = (DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffK")) ?? "";

                _body.amount = new amount();
                _body.amount.tax = transactionInfo.Tax;
                _body.amount.total = transactionInfo.Total;
                _body.apiOptions = null;
                _body.clerk = new clerk();
                _body.clerk.numericId = transactionInfo.EmployeeId;

                _body.transaction = new transaction();
                _body.transaction.invoice = transactionInfo.InvoiceNum;

                // Both branches set the same expiration and present flag. The only difference is
                // whether a token object is attached.
                if (!string.IsNullOrWhiteSpace(transactionInfo.Token))
                {
                    _body.card = new cardResponse();
                    // ExpDate must be all digits to parse. For example, "1225" becomes 1225, while
                    // "12/25" or a null ExpDate fails and leaves expirationDate null.
                    if (int.TryParse(transactionInfo.ExpDate, out var _expirationDate))
                        _body.card.expirationDate = _expirationDate;
                    else
                        _body.card.expirationDate = default(int?);
                    _body.card.present = "Y";
                    _body.card.token = new cardToken();
                    _body.card.token.value = transactionInfo.Token;
                }
                else
                {
                    _body.card = new cardResponse();
                    if (int.TryParse(transactionInfo.ExpDate, out var _expirationDate))
                        _body.card.expirationDate = _expirationDate;
                    else
                        _body.card.expirationDate = default(int?);
                    _body.card.present = "Y";
                }
                _body.device = new device();
                _body.device.terminalId = transactionInfo.TerminalId;

                result = JsonConvert.SerializeObject(_body);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return result;
        }

        /// <summary>
        /// Refund body where the token comes from the argument. The card token object is always
        /// created, even when the argument is null or blank, and the rest of the body matches the
        /// other refund builder.
        /// </summary>
        private static string BuildJSONBody_Refund(Shift4TransInfo transactionInfo, string token, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            string result = string.Empty;
            try
            {
                RequestTransaction _body = new RequestTransaction();
                _body.dateTime = (DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffK")) ?? "";

                _body.amount = new amount();
                _body.amount.tax = transactionInfo.Tax;
                _body.amount.total = transactionInfo.Total;
                _body.apiOptions = null;
                _body.card = new cardResponse();
                if (int.TryParse(transactionInfo.ExpDate, out var _expirationDate))
                    _body.card.expirationDate = _expirationDate;
                else
                    _body.card.expirationDate = default(int?);
                _body.card.present = "Y";
                _body.card.token = new cardToken();
                _body.card.token.value = token;
                _body.clerk = new clerk();
                _body.clerk.numericId = transactionInfo.EmployeeId;

                _body.transaction = new transaction();
                _body.transaction.invoice = transactionInfo.InvoiceNum;

                _body.device = new device();
                _body.device.terminalId = transactionInfo.TerminalId;

                result = JsonConvert.SerializeObject(_body);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return result;
        }

        /// <summary>
        /// Builds the sale body with partial authorization enabled and purchase-card data (customer
        /// id as text, destination postal code, one "Retail" descriptor). A token selects a
        /// card-on-file sale with no device. No token sends the terminal id instead. Failures are
        /// logged and yield an empty string.
        /// </summary>
        private static string BuildJSONBody_Sale(Shift4TransInfo transactionInfo, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            string result = string.Empty;
            try
            {
                RequestTransaction _body = new RequestTransaction();
                _body.dateTime = (DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fffK")) ?? "";

                _body.amount = new amount();
                // Negative tax is sent as zero while total is passed unchanged. For example, tax
                // -1.50 with total 20.00 is sent as tax 0 and total 20.00.
                _body.amount.tax = transactionInfo.Tax < 0 ? 0 : transactionInfo.Tax;
                _body.amount.total = transactionInfo.Total;
                _body.apiOptions = new List<string>();
                _body.apiOptions.Add("ALLOWPARTIALAUTH");
                _body.clerk = new clerk();
                _body.clerk.numericId = transactionInfo.EmployeeId;

                _body.transaction = new transaction();
                _body.transaction.invoice = transactionInfo.InvoiceNum;
                _body.transaction.purchaseCard = new purchaseCard();
                _body.transaction.purchaseCard.customerReference = transactionInfo.CustomerId.ToString();
                _body.transaction.purchaseCard.destinationPostalCode = transactionInfo.ZipCode;
                _body.transaction.purchaseCard.productDescriptors = new string[1] { "Retail" };

                _body.card = new cardResponse();
                _body.card.present = "Y";

                // The token and device branches exclude each other, so the terminal id is sent
                // only when no token is given.
                if (!string.IsNullOrWhiteSpace(transactionInfo.Token))
                {
                    _body.card.token = new cardToken();
                    _body.card.token.value = transactionInfo.Token;
                    _body.transaction.cardOnFile = new cardOnFileObject();
                    _body.transaction.cardOnFile.type = "U01"; //Unscheduled card On File
                }
                else
                {
                    _body.device = new device();
                    _body.device.terminalId = transactionInfo.TerminalId;
                }
                result = JsonConvert.SerializeObject(_body);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return result;
        }
    }
}
