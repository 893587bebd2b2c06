/*
 * Fetches the full category list through the connector and keeps the formatted JSON text in static
 * fields rather than returning it, so callers read RawResponse or FetchException after calling
 * List. The fields are shared across all calls and never cleared here, so a failed format leaves
 * any earlier RawResponse in place.
 */
using System;
using System.Collections.Generic;
using RT_Shopify_Integration;
using System.Windows.Forms;
using System.Net.Http;
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1;
using RT2_5.Models.Api2Cart_v1_1.Json;
using RT2_5.Models.Interfaces;

namespace EntityServices.Api2Cart_v1_1 {
    public class a2cCategory_v1_1 {
        public static string RawResponse                        = string.Empty;
        public static string FetchException                     = string.Empty;

        public static string List(a2cSimpleConnector_v1_1 api, ILoggingService logger, string loggingLevel) {
            var queryParams = new Dictionary<string, string>();
            queryParams["params"] = "force_all"; // see https://developers.api2cart.com/reference/category_list
            var categoryResponse = api.initRequest("category.list", queryParams, logger, loggingLevel).ToString();

            // Only the formatting step is guarded; an exception from initRequest or ToString
            // propagates to the caller.
            try {
                RawResponse = a2cUtilities.FormatJsonString(categoryResponse);
            } catch (Exception ex) {
                FetchException = ex.Message;
            }
            // The result is always empty; the data travels through the static fields.
            return string.Empty;
        }
    }
}
