/*
 * Drives the store operations through a2cSimpleConnector. It parses replies as XML or JSON
 * according to the connector's format, and it finds products by SKU, retrying without leading
 * zeros when nothing matches. Orders and products are pulled with cursor paging for Shopify and
 * offset paging for every other cart type. Quantity pushes go out one variant at a time, and their
 * tallies are merged. Every provider-level call first checks provider.Selected, and the order
 * pulls move provider.LastRun forward to the newest modified_at they see.
 */
using EntityServices.Api2Cart;
using EntityServices.Api2Cart.Json;
using Product = EntityServices.Api2Cart.Json.Product;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;


namespace EntityServices.Api2Cart
{
    public class a2cInterface
    {
        /// <summary>
        /// Always reads XML, whatever the connector format; XmlSerializer throws on malformed
        /// input.
        /// </summary>
        public static T Deserialize<T>(string input) where T : class
        {
            XmlSerializer ser = new XmlSerializer(typeof(T));

            using (StringReader sr = new StringReader(input))
            {
                return (T)ser.Deserialize(sr);
            }
        }
        /// <summary>
        /// The format check is an exact, case-sensitive match on "xml" or "json". Any other value
        /// returns null without reading the input, and callers treat that the same as an absent
        /// response. JSON is read with default JsonSerializer settings.
        /// </summary>
        public static T Deserialize<T>(string input, a2cSimpleConnector connector) where T : class
        {
            // Read the information with the Connector, check if "xml" or "json"
            if (connector.getDataFormat == "xml")
            {
                XmlSerializer ser = new XmlSerializer(typeof(T));

                using (StringReader sr = new StringReader(input))
                {
                    return (T)ser.Deserialize(sr);
                }
            }
            else if (connector.getDataFormat == "json")
            {
                JsonSerializer json = new JsonSerializer();

                using (StringReader sr = new StringReader(input))
                {
                    using (JsonTextReader jtr = new JsonTextReader(sr))
                    {
                        return json.Deserialize<T>(jtr);
                    }
                }
            }
            return null;
        }
        //
        // Searching for a Single Web Product
        //
        public static List<Product> FindProduct(WebStoreProviderViewModel provider, Api2Cart_Product webProduct, ILoggingService logger, string loggingLevel, string variantParams = "force_all")
        {
            List<Product> productList = new List<Product>();
            if (provider.Selected)
            {
                a2cSimpleConnector api = new a2cSimpleConnector(provider.AccessId, provider.MerchantId, "json");

                productList = a2cInterface.FindProduct(api, provider, new a2cProductFind(webProduct.WebSku, "whole_words", "sku"), logger, loggingLevel, variantParams);
            }
            return productList;
        }
        /// <summary>
        /// Works in two steps: find_json returns the matches, and each match is then expanded with
        /// info_json using variantParams. Both the search hits and the detail results are stamped
        /// with the provider's AccessId and CartType, but only the detail results are returned.
        /// </summary>
        public static List<Product> FindProduct(a2cSimpleConnector api, WebStoreProviderViewModel provider, a2cProductFind webFindInfo, ILoggingService logger, string loggingLevel, string variantParams = "force_all")
        {
            List<Product> productList = new List<Product>();
            List<Product> retList = a2cProduct.find_json(api, webFindInfo, logger, loggingLevel);

            foreach (Product itm in retList)
            {
                itm.apiPk = provider.AccessId;
                itm.apiStoreName = provider.CartType;
                List<Product> retList2 = a2cProduct.info_json(api, new a2cProductUpdate(itm.id), logger, loggingLevel, variantParams);

                if (retList2 != null)
                {
                    foreach (Product itm2 in retList2)
                    {
                        itm2.apiPk = provider.AccessId;
                        itm2.apiStoreName = provider.CartType;
                        productList.Add(itm2);
                    }
                }
            }
            // The retry runs only when nothing was found, the search field is sku, and the value
            // starts with "0". It strips every leading zero and searches again with the same
            // params, so "00123" becomes "123".
            if ((productList.Count == 0) && (webFindInfo.find_where.Equals("sku")) && (webFindInfo.find_value.StartsWith("0")))
            {
                string newFV = webFindInfo.find_value;

                // The do-while always removes the first character, then keeps removing while the
                // next character is still "0".
                do { newFV = newFV.Remove(0, 1); } while (newFV.StartsWith("0"));

                a2cProductFind newFind = new a2cProductFind(newFV, webFindInfo.find_params, webFindInfo.find_where);

                retList = a2cProduct.find_json(api, newFind, logger, loggingLevel);

                foreach (Product itm in retList)
                {
                    itm.apiPk = provider.AccessId;
                    itm.apiStoreName = provider.CartType;
                    List<Product> retList2 = a2cProduct.info_json(api, new a2cProductUpdate(itm.id), logger, loggingLevel, variantParams);

                    if (retList2 != null)
                    {
                        foreach (Product itm2 in retList2)
                        {
                            itm2.apiPk = provider.AccessId;
                            itm2.apiStoreName = provider.CartType;
                            productList.Add(itm2);
                        }
                    }
                }
            }
            return productList;
        }

        /// <summary>
        /// Chooses the paging style from CartType. Exceptions are not rethrown: the message and
        /// stack trace are appended to LogString. For an unselected provider, the result stays as
        /// new a2cResultInfo built it.
        /// </summary>
        public static a2cResultInfo getNewOrders(PersistenceManager pPersMgr, WebStoreProviderViewModel provider, DateTime lastTS, ILoggingService logger, string loggingLevel)
        {
            a2cResultInfo retVal = new a2cResultInfo();

            try
            {
                List<Order> webLstOrders = new List<Order>();

                if (provider.Selected)
                {
                    bool usePaging = false;
                    // The ?. operator turns a null CartType into null, which falls to default.
                    // Only "shopify", in any letter case, selects cursor paging.
                    switch (provider.CartType?.ToLowerInvariant())
                    {
                        case "shopify":
                            usePaging = true;
                            break;
                        case "bigcommerce":
                        case "woocommerce":
                        case "prestashop":
                        default:
                            usePaging = false;
                            break;
                    }

                    if (usePaging)
                        retVal = getNewOrders_cursor(pPersMgr, provider, lastTS, logger, loggingLevel);
                    else
                    {
                        List<Order> llOrders = getNewOrders_page(pPersMgr, provider, lastTS, logger, loggingLevel);

                        retVal.OrderList = llOrders;
                    }
                }
            }
            catch (Exception ex)
            {
                retVal.LogString += System.Environment.NewLine + "Api2Cart- Exception: " + ex.Message + System.Environment.NewLine + "Api2Cart- StackTrace: " + ex.StackTrace;
            }
            return retVal;
        }
        /// <summary>
        /// Makes one call to a2cOrder.list_json with a page size of 50 and the formatted timestamp,
        /// and returns what that call yields.
        /// </summary>
        public static a2cResultInfo getNewOrders_cursor(PersistenceManager pPersMgr, WebStoreProviderViewModel provider, DateTime lastTS, ILoggingService logger, string loggingLevel)
        {
            a2cResultInfo retVal = new a2cResultInfo();

            try
            {
                List<Order> webLstOrders = new List<Order>();
                int count = 50;

                // The TRACE match is exact, and it adds the cutoff to the returned LogString as
                // well as to the logger.
                if (loggingLevel == "TRACE")
                    retVal.LogString += string.Format("{0}Get New Order Modified Since: {1}", System.Environment.NewLine, lastTS);
                string strLastTS = "{0}-{1}-{2} {3}:{4}:{5}";
                
                // The parts are not zero-padded, so single-digit months, days, hours, minutes and
                // seconds appear as one digit. The hour is on the 24-hour clock.
                strLastTS = string.Format(strLastTS, lastTS.Year, lastTS.Month, lastTS.Day, lastTS.Hour, lastTS.Minute, lastTS.Second);
                logger.LogTrace("Get New Order Modified Since: " + strLastTS, loggingLevel);

                a2cResultInfo results = a2cOrder.list_json(new a2cSimpleConnector(provider.AccessId, provider.MerchantId, "json"), count, strLastTS, provider, logger, loggingLevel);

                retVal.LogString += results.LogString;
                if (results.OrderList != null)
                {
                    foreach (Order webOrder in results.OrderList)
                    {
                        webOrder.store_Key = provider.AccessId;

                        DateTime strOrderTime;

                        // A missing or unparseable modified_at leaves DateTime.MinValue, which
                        // never exceeds lastTS, so such orders don't move the checkpoint.
                        DateTime.TryParse(webOrder.modified_at?.value, out strOrderTime);
                        if (strOrderTime > lastTS)
                            lastTS = strOrderTime;
                    }
                }
                // LastRun becomes the newest modified_at seen, or keeps the incoming lastTS if
                // none is newer. It is set even when OrderList is null.
                provider.LastRun = lastTS;
                retVal.OrderList = results.OrderList;
            }
            catch (Exception ex)
            {
                retVal.LogString += System.Environment.NewLine + "Api2Cart- Exception: " + ex.Message + System.Environment.NewLine + "Api2Cart- StackTrace: " + ex.StackTrace;
            }
            return retVal;
        }
        /// <summary>
        /// Pages by offset, building a new connector for every page, and stamps each order with the
        /// provider's AccessId as its store key.
        /// </summary>
        public static List<Order> getNewOrders_page(PersistenceManager pPersMgr, WebStoreProviderViewModel provider, DateTime lastTS, ILoggingService logger, string loggingLevel)
        {
            List<Order> webLstOrders = new List<Order>();
            int _resultCount = 0;
            int start = 0;
            int count = 50;

            string strLastTS = "{0}-{1}-{2} {3}:{4}:{5}";

            strLastTS = string.Format(strLastTS, lastTS.Year, lastTS.Month, lastTS.Day, lastTS.Hour, lastTS.Minute, lastTS.Second);
            logger.LogTrace("Get New Order Modified Since: " + strLastTS, loggingLevel);

            do
            {
                List<Order> lstOrders = a2cOrder.list_json(new a2cSimpleConnector(provider.AccessId, provider.MerchantId, "json"), start, count, strLastTS, provider, logger, loggingLevel);
              
                foreach (Order webOrder in lstOrders)
                {
                    webOrder.store_Key = provider.AccessId;
                }
                // The loop ends at the first page holding fewer than 50 orders. For 120 orders the
                // pages hold 50, 50 and 20, which makes three calls. For exactly 100, a fourth
                // call returns 0 and ends the loop.
                _resultCount = lstOrders.Count;
                start += count;
                webLstOrders.AddRange(lstOrders);
            }
            while (!(_resultCount < count));

            // The checkpoint is computed only after every page has been fetched, by the same
            // newest-modified_at rule as the cursor path.
            foreach (Order webOrder in webLstOrders)
            {
                DateTime strOrderTime;

                DateTime.TryParse(webOrder.modified_at?.value, out strOrderTime);
                if (strOrderTime > lastTS)
                    lastTS = strOrderTime;
            }
            provider.LastRun = lastTS;
            return webLstOrders;
        }

        /// <summary>
        /// Uses the same CartType rule as getNewOrders. variantParams is passed only on the cursor
        /// path; the offset path calls list_json without it. An unselected provider gives an empty
        /// list.
        /// </summary>
        public static List<Product> getProductList(PersistenceManager pPersMgr, WebStoreProviderViewModel provider, ILoggingService logger, string loggingLevel, string variantParams = "force_all")
        {
            DateTime webBeginTime = System.DateTime.Now;

            List<Product> productList = new List<Product>();

            if (provider.Selected)
            {
                bool usePaging = false;
                switch (provider.CartType?.ToLowerInvariant())
                {
                    case "shopify":
                        usePaging = true;
                        break;
                    case "bigcommerce":
                    case "woocommerce":
                    case "prestashop":
                    default:
                        usePaging = false;
                        break;
                }

                if (usePaging)
                {
                    List<Product> llProducts = getProductList_cursor(pPersMgr, provider, logger, loggingLevel, variantParams);

                    productList.AddRange(llProducts);
                }
                else
                {
                    List<Product> llProducts = getProductList_page(pPersMgr, provider, logger, loggingLevel);

                    productList.AddRange(llProducts);
                }
            }
            return productList;
        }
        public static List<Product> getProductList_cursor(PersistenceManager pPersMgr, WebStoreProviderViewModel vSite, ILoggingService logger, string loggingLevel, string variantParams = "force_all")
        {
            List<Product> webLstProducts = new List<Product>();

            // Passes a page size of 4 and the AccessId as apiPk to a2cProduct.list_json, and
            // returns everything that call yields.
            int count = 4;
            List<Product> lstProducts = a2cProduct.list_json(new a2cSimpleConnector(vSite.AccessId, vSite.MerchantId, "json"), count, vSite.AccessId, logger, loggingLevel, variantParams);

            webLstProducts.AddRange(lstProducts);
            return webLstProducts;
        }
        /// <summary>
        /// Offset loop in pages of 4, ending at the first short page. For 10 products the pages
        /// hold 4, 4 and 2, which makes three calls.
        /// </summary>
        public static List<Product> getProductList_page(PersistenceManager pPersMgr, WebStoreProviderViewModel vSite, ILoggingService logger, string loggingLevel)
        {
            List<Product> webLstProducts = new List<Product>();
            int _resultCount = 0;
            int start = 0;
            int count = 4;

            do
            {
                List<Product> lstProducts = a2cProduct.list_json(new a2cSimpleConnector(vSite.AccessId, vSite.MerchantId, "json"), start, count, vSite.AccessId, logger, loggingLevel);

                _resultCount = lstProducts.Count;
                start += count;
                webLstProducts.AddRange(lstProducts);
            }
            while (!(_resultCount < count));

            return webLstProducts;
        }


        /// <summary>
        /// Fetches the details of one product with force_all on a new connector and returns them as
        /// a new list.
        /// </summary>
        public static List<Product> ProductInfo(PersistenceManager manager, WebStoreProviderViewModel vSite, a2cProductUpdate productInfo, ILoggingService logger, string loggingLevel)
        {
            List<Product> lPI = new List<Product>();

            List<Product> lstProducts = a2cProduct.info_json(new a2cSimpleConnector(vSite.AccessId, vSite.MerchantId, "json"), productInfo, logger, loggingLevel, "force_all");

            lPI.AddRange(lstProducts);
            return lPI;
        }

        /// <summary>
        /// Sends each request in order, summing the tallies and appending ReturnMessage and
        /// RequestDetail. Exception is overwritten on each pass, and the loop stops after the first
        /// request whose result carries one, so later requests are not sent. An unselected provider
        /// sends nothing.
        /// </summary>
        public static a2cResultInfo UpdateItemQty(WebStoreProviderViewModel provider, List<viewWebQtyPushRequest_Api2CartViewModel> pushRequests, ILoggingService logger, string loggingLevel)
        {
            a2cResultInfo retVal = new a2cResultInfo();
            if (provider.Selected)
            {
                foreach (viewWebQtyPushRequest_Api2CartViewModel pushRequest in pushRequests)
                {
                    a2cResultInfo results = UpdateItemQty(provider, pushRequest, logger, loggingLevel);

                    // Combine results
                    retVal.LogString += results.LogString;
                    retVal.Count_Success += results.Count_Success;
                    retVal.Count_UpdateCountNull += results.Count_UpdateCountNull;
                    retVal.Count_ResultNull += results.Count_ResultNull;
                    retVal.Count_Exception += results.Count_Exception;
                    retVal.Count_PushFailed += results.Count_PushFailed;
                    retVal.Count006 += results.Count006;
                    retVal.ReturnMessage.AddRange(results.ReturnMessage);
                    retVal.RequestDetail.AddRange(results.RequestDetail);
                    retVal.Exception = results.Exception;
                    if (retVal.Exception != null)
                        break;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Needs a non-blank WebVariantId. The update is keyed by variant id and also carries the
        /// parent product id, CompanyQty cast to decimal, and the local ProductId, and it goes out
        /// through a2cProductVariant.update.
        /// </summary>
        public static a2cResultInfo UpdateItemQty(WebStoreProviderViewModel provider, viewWebQtyPushRequest_Api2CartViewModel pushRequest, ILoggingService logger, string loggingLevel)
        {
            a2cResultInfo retVal = new a2cResultInfo();

            try
            {
                a2cSimpleConnector api = new a2cSimpleConnector(provider.AccessId, provider.MerchantId, "json");

                string webVariantId = pushRequest.WebVariantId;
                string webProductId = pushRequest.WebProductId;
                if (string.IsNullOrWhiteSpace(webVariantId) == false)
                {
                    DateTime dtUntilTime = System.DateTime.Now;

                    a2cProductUpdate productInfo = new a2cProductUpdate(webVariantId);
                    productInfo.product_id = pushRequest.WebProductId;
                    productInfo.quantity = (decimal)pushRequest.CompanyQty;
                    productInfo.RtProductId = pushRequest.ProductId;
                    retVal.LogString += string.Format("{0}Api2Cart - Push - Qty ProductId: {1}, New Quantity: {2}", System.Environment.NewLine, pushRequest.ProductId, productInfo.quantity);

                    a2cResultInfo results = a2cProductVariant.update(api, productInfo, logger, loggingLevel);

                    // Combine results
                    retVal.LogString += results.LogString;
                    retVal.ResultString = results.ResultString;
                    retVal.Count_Success += results.Count_Success;
                    retVal.Count_UpdateCountNull += results.Count_UpdateCountNull;
                    retVal.Count_ResultNull += results.Count_ResultNull;
                    retVal.Count_Exception += results.Count_Exception;
                    retVal.Count_PushFailed += results.Count_PushFailed;
                    retVal.ReturnMessage.AddRange(results.ReturnMessage);
                    retVal.RequestDetail.AddRange(results.RequestDetail);
                    retVal.Exception = results.Exception;
                    retVal.UpdatedCount = results.UpdatedCount;
                    retVal.ReturnCode = results.ReturnCode;
                    // The ?? operator ensures RawResponse is never null on this path.
                    retVal.RawResponse = results.RawResponse ?? string.Empty;
                }
                else
                {
                    // Sends no request for a blank variant id. The case is recorded as an
                    // exception tally with UpdatedCount 1, plus a RequestDetail line naming the
                    // ids and quantity.
                    string strMessage = string.Format("Api2Cart- Push Qty ProductId: {0}, Invalid VariantId", pushRequest.ProductId);
                    retVal.LogString += System.Environment.NewLine + strMessage;
                    retVal.RawResponse = strMessage;
                    retVal.UpdatedCount = 1;
                    retVal.Count_Exception++;
                    retVal.RequestDetail.Add(string.Format("WebProductId: {0}, RtProductId: {1}, Quantity: {2}, Invalid VariantId",
                                                            pushRequest.WebProductId, pushRequest.ProductId, pushRequest.CompanyQty));
                }
            }
            catch (Exception ex)
            {
                // The caught exception is stored on the result, and the batch overload stops on
                // it.
                retVal.LogString += System.Environment.NewLine + "Api2Cart - Push Qty Exception: " + ex.Message;
                retVal.Exception = ex;
            }

            return retVal;
        }

        public static void UpdateProduct(PersistenceManager pPersMgr, WebStoreProviderViewModel vSite, Api2Cart_Product webProduct, EntityList<Api2Cart_Variant> webVariants, ILoggingService logger, string loggingLevel)
        {
            if (vSite.Selected)
            {
            }
        }
    }
}
