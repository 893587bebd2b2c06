/*
 * Fetches store products through a2cSimpleConnector_v1_1, requesting a fixed set of product fields
 * plus all variant fields for each page. The private method requests the page at a cursor and tags
 * each product with the given apiPk. It then calls itself with the next cursor until the response
 * has none, appending later pages after the current one. Request failures propagate, while parse
 * failures are logged and whatever was collected is returned.
 */
using RT2_5.Models.Api2Cart_v1_1;
using EntityServices.ViewModels;
using IdeaBlade.EntityModel;
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.Models;
using RT2_5.Models.Api2Cart_v1_1.Json;
using RT2_5.Models.Interfaces;

namespace EntityServices.Api2Cart_v1_1
{
    public static class a2cProducts_v1_1
    {
        /// <summary>
        /// Shared static fields; the product method here leaves both untouched.
        /// </summary>
        public static String RawResponse = String.Empty;
        public static String FetchException = string.Empty;
        /// <summary>
        /// This function is used to fetch the products at the given cursor and, recursively, all following pages.
        /// </summary>
        private static System.Collections.Generic.List<RT2_5.Models.Api2Cart_v1_1.Json.Product> list_json(a2cSimpleConnector_v1_1 api, string pageCursor, string apiPk, ILoggingService logger, string loggingLevel)
        {
            System.Collections.Generic.List<RT2_5.Models.Api2Cart_v1_1.Json.Product> productlist = new List<RT2_5.Models.Api2Cart_v1_1.Json.Product>();
            System.Collections.Generic.Dictionary<string, string> param = new System.Collections.Generic.Dictionary<string, string>();

            // Stays empty unless pagination is present; an empty or null value stops the
            // recursion.
            string next = "";
            string previous = "";

            //participial json structure, like model, images, name etc.
            param["params"] = "id,price,description,u_model,images,quantity,name,product_variants,product_options";

            //page_cursor from the response of the previous page
            param["page_cursor"] = pageCursor;


            //force_all=true
            param["product_variant_params"] = "force_all";

            // Outside the try, so a failed request is thrown to the caller rather than logged.
            string post_content = api.initRequest("product.list", param, logger, loggingLevel).ToString();
            try
            {
                response res = a2cUtilities.Deserialize<RT2_5.Models.Api2Cart_v1_1.Json.response>(post_content, api);

                if (res != null)
                {
                    // Response errors are logged, but products in the same response are still
                    // kept.
                    a2cError_v1_1.RecordError(res, logger, loggingLevel);

                    if (res.pagination != null)
                    {
                        next = res.pagination.next;
                        previous = res.pagination.previous;
                    }

                    if (res.result != null)
                    {
                        if (res.result.product != null)
                        {
                            if (res.result.product.Length > 0)
                            {
                                foreach (RT2_5.Models.Api2Cart_v1_1.Json.Product product in res.result.product)
                                {
                                    // Every product on every page gets the same apiPk, which is
                                    // passed down unchanged through the recursion.
                                    product.apiPk = apiPk;
                                    productlist.Add(product);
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
            // Written once per page, after the try, so it runs even when parsing threw.
            api.writeLog(0, "OK");

            // check if there is more, if so recall this function
            if (next != null && next != "")
            {
                // One recursion level per remaining page, e.g. three more pages give three nested
                // calls and a list in page order.
                System.Collections.Generic.List<RT2_5.Models.Api2Cart_v1_1.Json.Product> varlist2 = list_json(api, next, apiPk, logger, loggingLevel);
                productlist.AddRange(varlist2);
            }

            return productlist;
        }




    }
}
