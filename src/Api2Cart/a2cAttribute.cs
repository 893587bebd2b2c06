/*
 * Fetches a product's attribute list from the store API, either as one page chosen by offset and
 * count or as a chain of pages followed by cursor. Both overloads send product.attribute.list with
 * params force_all and the product id, parse the reply with a2cInterface.Deserialize, and log any
 * nonzero return code through a2cError.RecordError. Each attribute found is copied into a fresh
 * list. A reply that won't parse is logged, and the caller gets back whatever was collected before
 * the failure.
 */
using EntityServices.Api2Cart.Json;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;

namespace EntityServices.Api2Cart
{
    public class a2cAttribute
    {
        /// <summary>
        /// The parameterless form leaves type and value empty; both constructors start price at the
        /// text "0.0", not a number.
        /// </summary>
        public a2cAttribute()
        {
            type = "";
            value = "";
            price = "0.0";
        }
        public a2cAttribute(string pType, string pValue)
        {
            type = pType;
            value = pValue;
            price = "0.0";
        }
        public string type { get; set; }
        public string value { get; set; }
        public string price { get; set; }
        /// <summary>
        /// Returns a single page of attributes, the count items starting at offset start; it does
        /// not follow further pages. The request is sent outside the try, so a failure in
        /// initRequest reaches the caller, while a parse failure is only logged.
        /// </summary>
        public static List<Attributes> list_json(a2cSimpleConnector api, a2cProductUpdate pItem, int start, int count, ILoggingService logger, string loggingLevel)
        {
            var attrList = new List<Attributes>();
            Dictionary<string, string> webRequest = new Dictionary<string, string>();
            webRequest["params"] = "force_all";
            webRequest["product_id"] = pItem.id;
            webRequest["start"] = start.ToString();
            webRequest["count"] = count.ToString();
            string webResponse = api.initRequest("product.attribute.list", webRequest, logger, loggingLevel).ToString();
            try
            {
                response _response = a2cInterface.Deserialize<response>(webResponse, api);
                if (_response != null)
                {
                    a2cError.RecordError(_response, logger, loggingLevel);
                    if (_response.result != null)
                    {
                        if (_response.result.attribute != null)
                        {
                            // Null and empty attribute arrays both leave the list empty, so
                            // callers can't tell "no attributes" from "no result".
                            if (_response.result.attribute.Length > 0)
                            {
                                foreach (Attributes attr in _response.result.attribute)
                                {
                                    attrList.Add(attr);
                                }
                            }
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return attrList;
        }

        /// <summary>
        /// Same listing, but it asks for the page at pageCursor instead of an offset, then every
        /// later page by its next cursor. Parse failures are logged and an empty list is returned.
        /// </summary>
        public static List<Attributes> list_json(a2cSimpleConnector api, a2cProductUpdate pItem, string pageCursor, string apiPk, ILoggingService logger, string loggingLevel)
        {
            List<Attributes> attrList = new List<Attributes>();
            Dictionary<string, string> webRequest = new Dictionary<string, string>();
            string next_cursor = "";
            webRequest["params"] = "force_all";
            webRequest["product_id"] = pItem.id;
            webRequest["page_cursor"] = pageCursor;
            string webResponse = api.initRequest("product.attribute.list", webRequest, logger, loggingLevel).ToString();
            try
            {
                response _response = a2cInterface.Deserialize<response>(webResponse, api);
                if (_response != null)
                {
                    a2cError.RecordError(_response, logger, loggingLevel);
                    // The next cursor is read before the results, so the chain continues even when
                    // this page carries no attributes.
                    if (_response.pagination != null)
                    {
                        next_cursor = _response.pagination.next;
                    }
                    if (_response.result != null)
                    {
                        if (_response.result.attribute != null)
                        {
                            if (_response.result.attribute.Length > 0)
                            {
                                foreach (Attributes attr in _response.result.attribute)
                                {
                                    attrList.Add(attr);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            // This runs after every page, whether or not parsing succeeded.
            api.writeLog(0, "OK");
            // Each further page adds one nested call, so N pages nest N deep. The chain stops when
            // the cursor is null or empty. The later pages' attributes are appended after this
            // page's, which keeps the API order.
            if (next_cursor != null && next_cursor != "")
            {
                List<Attributes> nextPager = a2cAttribute.list_json(api, pItem, next_cursor, apiPk, logger, loggingLevel);
                attrList.AddRange(nextPager);
            }
            return attrList;
        }
    }
}
