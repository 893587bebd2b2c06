/*
 * Wraps the Api2Cart order calls: reading orders, adding a shipment and updating an order status,
 * all through a2cSimpleConnector.initRequest. Each call builds a parameter dictionary, sends it
 * under a method name such as "order.list", and deserializes the JSON into a response. It then
 * passes that response to a2cError.RecordError before reading results. Listing comes in three
 * overloads: a start/count page, a first page that follows cursors, and a cursor page that
 * recurses until the store reports no next page. Exceptions inside the try blocks are logged
 * through ILoggingService and yield empty or partial results rather than propagating.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Newtonsoft.Json;
using RT2_5.Models.Interfaces;
using EntityServices.Api2Cart.Json;
using EntityServices.ViewModels;

namespace EntityServices.Api2Cart
{
    public class a2cOrder
    {
        /// <summary>
        /// Maps a cart platform name to the order status text it uses for a shipped order. Matching
        /// is exact and case-sensitive, and any other value, null included, keeps "Complete"; for
        /// example "WooCommerce" gives "Completed" and "Magento" gives "Complete".
        /// </summary>
        private static string GetShippedOrderStatus(string cartType)
        {
            string shippedStatus = "Complete";
            switch (cartType)
            {
                case "BigCommerce":
                case "WooCommerce":
                    shippedStatus = "Completed";
                    break;
                case "Prestashop":
                    shippedStatus = "Shipped";
                    break;
                case "Shopify":
                    shippedStatus = "Closed";
                    break;
            }
            return shippedStatus;
        }
        /// <summary>
        /// Fetches one page of orders by offset. For example, start 100 and count 50 asks for
        /// orders 100 to 149 modified since modified_from. The result is an empty list when nothing
        /// matched or the body could not be read.
        /// </summary>
        public static List<Order> list_json(a2cSimpleConnector api, int start, int count, string modified_from, 
            WebStoreProviderViewModel cartCred, ILoggingService logger, string loggingLevel)
        {
            List<Order> lst = new List<Order>();

            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict["params"] = "force_all";
            dict["start"] = start.ToString();
            dict["count"] = count.ToString();
            dict["modified_from"] = modified_from;

            // The request is sent before the try block, so a failure inside initRequest reaches
            // the caller instead of being logged here.
            System.Text.StringBuilder result = api.initRequest("order.list", dict, logger, loggingLevel);

            string json = result.ToString();
            try
            {
                response dsect = a2cInterface.Deserialize<response>(json, api);
                if (dsect != null)
                {
                    a2cError.RecordError(dsect, logger, loggingLevel);
                    if (dsect.result != null && dsect.result.order != null && dsect.result.order.Length > 0)
                    {
                        foreach (Order dectbl in dsect.result.order)
                        {
                            // Each order is stamped with the store credentials so callers can tell
                            // which store it came from when lists from several stores are
                            // combined.
                            dectbl.store_Key = cartCred.AccessId;
                            dectbl.apiStoreName = cartCred.CartType;
                            lst.Add(dectbl);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return lst;
        }
        /// <summary>
        /// Starts a cursor-paged read. It requests the first page of up to count orders, then hands
        /// the next-page cursor to the string overload, which collects every remaining page. Orders
        /// come back in page order inside an a2cResultInfo, together with any trace or exception
        /// text.
        /// </summary>
        public static a2cResultInfo list_json(a2cSimpleConnector api, int count, string modified_from, 
            WebStoreProviderViewModel cartCred, ILoggingService logger, string loggingLevel)
        {
            a2cResultInfo resuleInfo = new a2cResultInfo();
            try
            {
                List<Order> lst = new List<Order>();
                Dictionary<string, string> dict = new Dictionary<string, string>();
                string nextPage = "";
                string previousPage = "";
                dict["params"] = "force_all";
                dict["count"] = count.ToString();
                dict["modified_from"] = modified_from;

                System.Text.StringBuilder result = api.initRequest("order.list", dict, logger, loggingLevel);

                string json = result.ToString();
                response dsect;
                // Only the TRACE level records a response sample, and it is capped at 500
                // characters so a large order list does not flood LogString.
                if (loggingLevel == "TRACE")
                {
                    string responseSubset = json.Length > 500 ? json.Substring(0, 500) : json;
                    resuleInfo.LogString += Environment.NewLine + "Response First 500 Characters:" + Environment.NewLine + responseSubset;
                }
                dsect = a2cInterface.Deserialize<response>(json, api);
                if (dsect != null)
                {
                    a2cError.RecordError(dsect, logger, loggingLevel);
                    if (dsect.pagination != null)
                    {
                        nextPage = dsect.pagination.next;
                        previousPage = dsect.pagination.previous;
                    }
                    if (dsect.result != null && dsect.result.order != null && dsect.result.order.Length > 0)
                    {
                        foreach (Order dectbl in dsect.result.order)
                        {
                            dectbl.store_Key = cartCred.AccessId;
                            dectbl.apiStoreName = cartCred.CartType;
                            lst.Add(dectbl);
                        }
                    }
                }
                // An empty or null cursor means this was the last page, so no further request is
                // made.
                if (nextPage != null && nextPage != "")
                {
                    List<Order> lst1 = list_json(api, nextPage, modified_from, cartCred, logger, loggingLevel);
                    lst.AddRange(lst1);
                }
                // OrderList is assigned only when every step succeeded. After an exception, the
                // caller sees the a2cResultInfo's own OrderList plus the message added to
                // LogString.
                resuleInfo.OrderList = lst;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
                resuleInfo.LogString += Environment.NewLine + "Exception: " + ex.Message;
            }
            return resuleInfo;
        }

        /// <summary>
        /// Reads one page by cursor and recurses for the next one. The string parameter named count
        /// is sent as page_cursor. modified_from is not added to this request and is only passed on
        /// to the next call. With three pages, the call for cursor c2 reads page 2, calls itself
        /// with c3 for page 3, and returns pages 2 and 3 in order. Recursion depth grows by one per
        /// page.
        /// </summary>
        public static List<Order> list_json(a2cSimpleConnector api, string count, string modified_from, 
            WebStoreProviderViewModel cartCred, ILoggingService logger, string loggingLevel)
        {
            List<Order> lst = new List<Order>();
            Dictionary<string, string> dict = new Dictionary<string, string>();
            string nextPage = "";
            string previousPage = "";
            dict["params"] = "force_all";
            dict["page_cursor"] = count.ToString();

            System.Text.StringBuilder result = api.initRequest("order.list", dict, logger, loggingLevel);

            string json = result.ToString();
            try
            {
                response dsect = a2cInterface.Deserialize<response>(json, api);
                if (dsect != null)
                {
                    a2cError.RecordError(dsect, logger, loggingLevel);
                    if (dsect.pagination != null)
                    {
                        nextPage = dsect.pagination.next;
                        previousPage = dsect.pagination.previous;
                    }
                    if (dsect.result != null && dsect.result.order != null && dsect.result.order.Length > 0)
                    {
                        foreach (Order dectbl in dsect.result.order)
                        {
                            dectbl.store_Key = cartCred.AccessId;
                            dectbl.apiStoreName = cartCred.CartType;
                            lst.Add(dectbl);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            // This check sits outside the try, so a page that failed to parse leaves nextPage
            // empty and stops the chain. The orders already gathered by earlier calls are kept.
            if (nextPage != null && nextPage != "")
            {
                List<Order> lst1 = list_json(api, nextPage, modified_from, cartCred, logger, loggingLevel);
                lst.AddRange(lst1);
            }

            return lst;
        }

        /// <summary>
        /// Adds a shipment with tracking data to an order. It returns "shipment_id: X" on success,
        /// "Error: message" when the store returns code 100 without a shipment id, and an empty
        /// string otherwise.
        /// </summary>
        public static string shipment_add(a2cSimpleConnector api, string orderNumber, string carrierId, 
            string trackingNumber, ILoggingService logger, string loggingLevel)
        {
            string result = string.Empty;
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict["order_id"] = orderNumber;
            dict["shipment_provider"] = carrierId;
            // The value is itself a query fragment that repeats the tracking number under a plain
            // array key and under a key named by the carrier. For example, tracking "1Z9" with
            // carrier "ups" gives "tracking_numbers[]=1Z9&tracking_numbers[ups]=1Z9".
            dict["tracking_numbers"] = string.Format("tracking_numbers[]={0}&tracking_numbers[{1}]={0}", trackingNumber, carrierId);
            string json = api.initRequest("order.shipment.add", dict, logger, loggingLevel).ToString();
            try
            {
                response dsect = a2cInterface.Deserialize<response>(json, api);
                if (dsect != null)
                {
                    a2cError.RecordError(dsect, logger, loggingLevel);
                    if (dsect.result != null)
                    {
                        if (dsect.result.shipment_id != null)
                        {
                            result = string.Format("shipment_id: {0}", dsect.result.shipment_id);
                        }
                        else if (dsect.return_code == 100)
                        {
                            result = "Error: " + dsect.return_message;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return result; 
        }

        /// <summary>
        /// Sets an order's status from an a2cOrderUpdate. It returns "Updated Items: n" when the
        /// store reports updated_items, and an empty string when that value is absent or the call
        /// fails.
        /// </summary>
        public static string update(a2cSimpleConnector api, a2cOrderUpdate orderHeader, ILoggingService logger, string loggingLevel)
        {
            string result = "";
            Dictionary<string, string> dict = new Dictionary<string, string>();
            dict["order_id"] = orderHeader.OrderNumber;
            dict["order_status"] = orderHeader.Status;
            string json = api.initRequest("order.update", dict, logger, loggingLevel).ToString();
            try
            {
                response dsect = a2cInterface.Deserialize<response>(json, api);
                if (dsect != null)
                {
                    a2cError.RecordError(dsect, logger, loggingLevel);
                    if (dsect.result != null)
                    {
                        if (dsect.result.updated_items != null)
                        {
                            result = string.Format("Updated Items: {0}", dsect.result.updated_items);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }
            return result;
        }
    }

    /// <summary>
    /// Holds a product line of an order. The constructor sets Name, Color and Size to empty
    /// strings, while model starts out null.
    /// </summary>
    public class a2cOrderProduct
    {
        public a2cOrderProduct()
        {
            Name = "";
            Color = "";
            Size = "";
        }
        public string Name { get; set; }
        public string Color { get; set; }
        public string Size { get; set; }
        public string model { get; set; }
    }

    /// <summary>
    /// Carries the order id and target status that update sends as order_id and order_status.
    /// </summary>
    public class a2cOrderUpdate
    {
        public a2cOrderUpdate()
        {
        }
        public string OrderNumber { get; set; }
        public string Status { get; set; }
    }
}
