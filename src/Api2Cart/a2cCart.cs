/*
 * Requests "cart.info" and "cart.list" through the connector, deserializes each reply into the
 * response model and passes it to the error recorder. Each method then walks the nested
 * collections of the result and flattens them into one list. info goes stores_info, then
 * store_info, then carrier_info, and collects carriers. list goes supported_carts, then cart. A
 * null level adds nothing, and an exception thrown after the request ends the walk, so the caller
 * gets whatever was collected up to that point.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RT2_5.Models.Interfaces;
using System.Windows.Forms;
using EntityServices.Api2Cart.Json;

namespace EntityServices.Api2Cart
{
    public class a2cCart
    {
        /// <summary>
        /// Collects carriers in reply order, so two stores with 2 and 3 carriers give a list of 5
        /// entries.
        /// </summary>
        public static List<Carrier_Info> info(a2cSimpleConnector api,ILoggingService logger,string loggingLevel)
        {
            List<Carrier_Info> carriers = new List<Carrier_Info>();
            Dictionary<string, string> additionParams = new Dictionary<string, string>();
            // Unlike list, this request sends one extra argument, force_all under the params key.
            additionParams["params"] = "force_all";
            // The request runs before the try block, so an exception raised here or by ToString
            // reaches the caller instead of being caught below.
            string response = api.initRequest("cart.info", additionParams, logger, loggingLevel).ToString();
            try
            {
                string messageReponse = response;
                response apiResponse = null;
                apiResponse = a2cInterface.Deserialize<response>(response, api);
                if (apiResponse != null)
                {
                    // The reply goes to the error recorder before its result is read, so a reply
                    // that deserializes but has no result is still passed to it.
                    a2cError.RecordError(apiResponse, logger, loggingLevel);
                    if (apiResponse.result != null)
                    {
                       
                        // Each nesting level is null-checked, so a reply with a missing level adds
                        // nothing for that branch and the walk goes on.
                        if (apiResponse.result.stores_info != null)
                        {
                            foreach (Stores_Info store_info2 in apiResponse.result.stores_info)
                            {
                                if (store_info2.store_info != null)
                                {
                                    foreach (Store_Info store_info3 in store_info2.store_info)
                                    {
                                        if (store_info3.carrier_info != null)
                                        {
                                            foreach (Carrier_Info carrier in store_info3.carrier_info)
                                            {
                                                carriers.Add(carrier);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    
                }
            }
            catch (Exception)
            {

            }
            return carriers;
        }

        /// <summary>
        /// Returns every cart under supported_carts, sending cart.list with no extra parameters.
        /// </summary>
        public static List<cart> list(a2cSimpleConnector api, ILoggingService logger, string loggingLevel)
        {
            List<Carrier_Info> carriers = new List<Carrier_Info>();
            List<cart> r = new List<cart>();
            Dictionary<string, string> additionParams = new Dictionary<string, string>();

            string response = api.initRequest("cart.list", additionParams, logger, loggingLevel).ToString();
            try
            {
                string messageReponse = response;
                response apiResponse = null;
                apiResponse = a2cInterface.Deserialize<response>(response, api);
                if (apiResponse != null)
                {
                    a2cError.RecordError(apiResponse, logger, loggingLevel);
                    if (apiResponse.result != null)
                    {
                        if (apiResponse.result.supported_carts != null && apiResponse.result.supported_carts.Count() > 0)
                        {
                            foreach (supported_carts supported_carts2 in apiResponse.result.supported_carts)
                            {

                                if (supported_carts2.cart != null && supported_carts2.cart.Count() > 0)
                                {
                                    foreach (cart cart in supported_carts2.cart)
                                    {
                                        r.Add(cart);
                                    }
                                }
                            }
                        }

                    }

                }
            }
            catch (Exception)
            {

            }

            // Carts added before an exception stay in r, so a failed walk can return a partial
            // list.
            return r;
        }
    }
}
