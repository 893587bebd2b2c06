/*
 * Pulls orders and order shipments from a remote cart service through a2cSimpleConnector_v1_1 and
 * turns each JSON response into typed objects. The overload that takes an int count and returns
 * a2cResultInfo_v1_1 asks for the first page. It then hands the pagination next cursor to the
 * string overload, which fetches that page and calls itself until no cursor comes back. The int
 * start overload fetches a single page by offset. Each order is stamped with the store's AccessId
 * and CartType before it is returned, and the static RawResponse and FetchException are shared by
 * all calls, so each request overwrites what the previous one left there.
 */
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Api2Cart_v1_1.Json;
using EntityServices.ViewModels;
using IdeaBlade.EntityModel;
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Api2Cart_v1_1
{
    public class a2cOrder_v1_1
    {
        /// <summary>
        /// Holds the formatted JSON of the latest response from any method here; it keeps its old
        /// value when formatting throws.
        /// </summary>
        public static String RawResponse = String.Empty;
        /// <summary>
        /// Holds the last error message seen; nothing here clears it, so a value can remain from an
        /// earlier call.
        /// </summary>
        public static String FetchException = string.Empty;
        /// <summary>
        /// This function is used to fetch one page of orders starting at the given offset.
        /// </summary> 
        public static System.Collections.Generic.List<RT2_5.Models.Api2Cart_v1_1.Json.Order> list_json(a2cSimpleConnector_v1_1 api, int start, int count, string modified_from, WebStoreProviderViewModel cartCred, ILoggingService logger, string loggingLevel)
        {
            // Stays empty and is still returned when the response is null, has no result or an
            // empty order array, or parsing throws.
            System.Collections.Generic.List<RT2_5.Models.Api2Cart_v1_1.Json.Order> orderlist = new List<RT2_5.Models.Api2Cart_v1_1.Json.Order>();
            System.Collections.Generic.Dictionary<string, string> param = new System.Collections.Generic.Dictionary<string, string>();

            param["params"] = "force_all";
            // Offset paging, e.g. start 100 and count 50 ask for up to 50 orders beginning at
            // offset 100.
            param["start"] = start.ToString();
            param["count"] = count.ToString();
            param["modified_from"] = modified_from;

            // The request runs before the try, so an exception from initRequest reaches the caller
            // instead of the logger.
            string post_content = api.initRequest("order.list", param, logger, loggingLevel).ToString();

            try
            {
                //Push raw json to Property
                try
                {
                    //Try to Vaildate string and update static property
                    RawResponse = a2cUtilities.FormatJsonString(post_content);
                }
                catch (Exception ex) { string tmp = ex.Message;  }

                // Parsing uses the raw post_content, not the formatted copy, so a formatting
                // failure above does not stop it.
                response res = a2cUtilities.Deserialize<RT2_5.Models.Api2Cart_v1_1.Json.response>(post_content, api);

                if (res != null)
                {
                    // Errors reported in the response are logged, yet any orders the same response
                    // carries are still collected.
                    a2cError_v1_1.RecordError(res, logger, loggingLevel);

                    if (res.result != null)
                    {
                        if (res.result.order != null)
                        {
                            if (res.result.order.Length > 0)
                            {
                                foreach (RT2_5.Models.Api2Cart_v1_1.Json.Order order in res.result.order)
                                {
                                    // cartCred must be non-null; otherwise this throws, the
                                    // exception is logged, and the orders added so far are
                                    // returned.
                                    order.store_Key = cartCred.AccessId;
                                    order.apiStoreName = cartCred.CartType;
                                    orderlist.Add(order);
                                }
                            }
                        }
                    }

                }

            }
            catch (Exception exc)
            {
                // Exceptions are logged and swallowed; the caller sees only the orders gathered
                // before the failure.
                logger.LogException(exc, loggingLevel: loggingLevel);
            }

            return orderlist;
        }


        /// <summary>
        /// This function is used to fetch all orders, following the page cursor through every page.
        /// </summary>
        public static a2cResultInfo_v1_1 list_json(a2cSimpleConnector_v1_1 api, int count, string modified_from, WebStoreProviderViewModel cartCred, ILoggingService logger, string loggingLevel)
        {
            // On failure its OrderList stays null and LogString holds the exception message.
            a2cResultInfo_v1_1 resultInfo = new a2cResultInfo_v1_1();

            try
            {
                System.Collections.Generic.List<RT2_5.Models.Api2Cart_v1_1.Json.Order> orderlist = new List<RT2_5.Models.Api2Cart_v1_1.Json.Order>();
                System.Collections.Generic.Dictionary<string, string> param = new System.Collections.Generic.Dictionary<string, string>();
                // Stays empty when the response has no pagination, which ends the fetch after this
                // first page.
                string next = "";
                string previous = "";

                //participial json structure, like model, images, name etc.
                //force_all returns all product fields
                param["params"] = "force_all";
                //number of items to be returned per page
                param["count"] = count.ToString();
                // No start or page_cursor is sent, so this call asks for the first page.
                param["modified_from"] = modified_from;

                // Unlike the other overloads, the request sits inside the try, so its failure is
                // logged and recorded in resultInfo.
                string post_content = api.initRequest("order.list", param, logger, loggingLevel).ToString();


                //Push raw json to Property
                try
                {
                    //Try to Vaildate string and update static property
                    RawResponse = a2cUtilities.FormatJsonString(post_content);
                }
                catch (Exception ex) { string tmp = ex.Message; }

                // Exact string compare, so only the upper-case level TRACE adds the response
                // preview.
                if (loggingLevel == "TRACE")
                {
                    // Caps the preview at 500 characters, e.g. a 1200-character response logs its
                    // first 500 and a 300-character one is logged whole.
                    string TracelongContent = post_content.Length > 500 ?post_content.Substring(0, 500) : post_content;
                    resultInfo.LogString += Environment.NewLine + "Response First 500 Characters:" + Environment.NewLine + TracelongContent;
                }


                response res = a2cUtilities.Deserialize<RT2_5.Models.Api2Cart_v1_1.Json.response>(post_content, api);

                if (res != null)
                {
                    a2cError_v1_1.RecordError(res, logger, loggingLevel);

                    if (res.pagination != null)
                    {
                        next = res.pagination.next;
                        previous = res.pagination.previous;
                    }

                    if (res.result != null)
                    {
                        if (res.result.order != null)
                        {
                            if (res.result.order.Length > 0)
                            {
                                foreach (RT2_5.Models.Api2Cart_v1_1.Json.Order order in res.result.order)
                                {
                                    order.store_Key = cartCred.AccessId;
                                    order.apiStoreName = cartCred.CartType;
                                    orderlist.Add(order);
                                }
                            }
                        }
                    }

                }

                // check if there is more, if so recall this function
                if (next != null && next != "")
                {
                    // Passes the cursor to the string overload, whose count parameter is sent as
                    // page_cursor; that overload then walks every later page itself.
                    System.Collections.Generic.List<RT2_5.Models.Api2Cart_v1_1.Json.Order> orderlist2 = list_json(api, next, modified_from, cartCred, logger, loggingLevel);
                    orderlist.AddRange(orderlist2);
                }
                // Set only after all pages return, so an exception anywhere earlier skips it.
                resultInfo.OrderList = orderlist;
            }
            catch (Exception exc)
            {
                logger.LogException(exc, loggingLevel: loggingLevel);
                // Besides the log text, FetchException keeps the message for callers that read the
                // static field.
                resultInfo.LogString += Environment.NewLine + "Exception: " + exc.Message;
                FetchException = exc.Message;


            }
            return resultInfo;
        }



        /// <summary>
        /// This function is used to fetch the page at the given cursor and, recursively, all following pages.
        /// </summary>
        public static System.Collections.Generic.List<RT2_5.Models.Api2Cart_v1_1.Json.Order> list_json(a2cSimpleConnector_v1_1 api, string count, string modified_from, WebStoreProviderViewModel cartCred, ILoggingService logger, string loggingLevel)
        {
            // Holds this page's orders; the orders of all later pages are appended after them,
            // keeping page order.
            System.Collections.Generic.List<RT2_5.Models.Api2Cart_v1_1.Json.Order> orderlist = new List<RT2_5.Models.Api2Cart_v1_1.Json.Order>();
            System.Collections.Generic.Dictionary<string, string> param = new System.Collections.Generic.Dictionary<string, string>();
            string next = "";
            string previous = "";



            //participial json structure, like model, images, name etc.
            //force_all returns all product fields
            param["params"] = "force_all";
            //page_cursor from the response of the previous page
            param["page_cursor"] = count.ToString();

            // Only params and page_cursor are sent, and a failed request here propagates to the
            // caller instead of being logged.
            string post_content = api.initRequest("order.list", param, logger, loggingLevel).ToString();

            try
            {
                //Push raw json to Property
                try
                {
                    //Try to Vaildate string and update static property
                    RawResponse = a2cUtilities.FormatJsonString(post_content);
                }
                catch (Exception ex) { string tmp = ex.Message; }
                response res = a2cUtilities.Deserialize<RT2_5.Models.Api2Cart_v1_1.Json.response>(post_content, api);

                if (res != null)
                {
                    a2cError_v1_1.RecordError(res, logger, loggingLevel);

                    if (res.pagination != null)
                    {
                        // The cursor from this page becomes the argument of the next recursive
                        // call.
                        next = res.pagination.next;
                        previous = res.pagination.previous;
                    }

                    if (res.result != null)
                    {
                        if (res.result.order != null)
                        {
                            if (res.result.order.Length > 0)
                            {
                                foreach (RT2_5.Models.Api2Cart_v1_1.Json.Order order in res.result.order)
                                {
                                    order.store_Key = cartCred.AccessId;
                                    order.apiStoreName = cartCred.CartType;
                                    orderlist.Add(order);
                                }
                            }
                        }
                    }

                }

            }
            catch (Exception exc)
            {
                // Logged and swallowed; if the cursor was already read, the recursion below still
                // runs because it sits outside the try.
                logger.LogException(exc, loggingLevel: loggingLevel);
            }

            // check if there is more, if so recall this function
            if (next != null && next != "")
            {
                // Each remaining page adds one level of recursion, and a request failure at any
                // depth propagates up to the int count overload, which logs it.
                System.Collections.Generic.List<RT2_5.Models.Api2Cart_v1_1.Json.Order> orderlist2 = list_json(api, next, modified_from, cartCred, logger, loggingLevel);
                orderlist.AddRange(orderlist2);
            }

            // Returns this page plus all following pages; a page with no orders contributes
            // nothing but does not stop the paging.
            return orderlist;
        }

        /// <summary>
        /// This function is used to Get Shipment details for each Store Order
        /// </summary>
        public static System.Collections.Generic.List<RT2_5.Models.Api2Cart_v1_1.Json.shipment> Shipment_List(a2cSimpleConnector_v1_1 api, string count, string order_id, WebStoreProviderViewModel cartCred, ILoggingService logger, string loggingLevel)
        {

            // Returned empty when the response has no shipments or anything fails.
            System.Collections.Generic.List<RT2_5.Models.Api2Cart_v1_1.Json.shipment> tmpshipmentlist = new List<RT2_5.Models.Api2Cart_v1_1.Json.shipment>();
            try
            {
                System.Collections.Generic.Dictionary<string, string> param = new System.Collections.Generic.Dictionary<string, string>();
                string next = "";
                string previous = "";


                //participial json structure, like model, images, name etc.
                //force_all returns all product fields
                param["params"] = "force_all";
                //The order you are requesting the shipments from, or in other words that shipments belong to.
                param["order_id"] = order_id;

                // Asks for the shipments of the one order named by order_id; no cursor is
                // followed, so only the first response page is read.
                string post_content = api.initRequest("order.shipment.list", param, logger, loggingLevel).ToString();

                //Push raw json to Property
                try
                {
                    //Try to Vaildate string and update static property
                    RawResponse = a2cUtilities.FormatJsonString(post_content);
                }
                catch (Exception ex)
                {
                    string tmp = ex.Message;
                    // Unlike the order methods, a formatting failure here is also recorded in
                    // FetchException.
                    FetchException = ex.Message;
                }
                response res = a2cUtilities.Deserialize<RT2_5.Models.Api2Cart_v1_1.Json.response>(post_content, api);

                // The null-conditional chain makes the comparison false when res, result or
                // shipment is null, so those cases return the empty list.
                if (res?.result?.shipment?.Count() > 0)
                {
                    foreach (RT2_5.Models.Api2Cart_v1_1.Json.shipment shipment in res.result.shipment)
                    {
                        tmpshipmentlist.Add(shipment);
                    }
                }

            }
            catch (Exception exc)
            {
                logger.LogException(exc, loggingLevel: loggingLevel);
                // Logged and recorded, and the shipments gathered before the failure are still
                // returned.
                FetchException = exc.Message;
            }
            return tmpshipmentlist;
        }
    }

     
}
