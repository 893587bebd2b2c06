/*
 * Wraps product variant calls on a cart API connector: add posts each variant one at a time
 * through the model-level add and collects the returned ids, while update_batch serializes every
 * update into one batch request. update_batch stores the formatted reply or the formatting error
 * in static fields shared by all callers.
 */
using System;
using Newtonsoft.Json;
using RT2_5.Models.Api2Cart_v1_1.RequestJson;
using RT2_5.Models.Interfaces;
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1;
using System.Collections.Generic;

namespace EntityServices.Api2Cart_v1_1
{
    public class a2cProductVariant_v1_1
    {
        #region Public Properties
        /// <summary>
        /// Static, so each update_batch call overwrites it for every caller.
        /// </summary>
        public static string RawResponse = string.Empty;
        public static string FetchException = string.Empty;
        #endregion

        //product.variant.add
        public static List<string> add(a2cSimpleConnector_v1_1 api, List<variantAdd> updateParams, ILoggingService logger, string loggingLevel)
        {
            List<string> productVariantIds = new List<string>();
            foreach (variantAdd variant in updateParams)
            {
                // A null result or null id becomes empty and is skipped, so the list can be
                // shorter than updateParams.
                string productVariantId = RT2_5.Models.Api2Cart_v1_1.a2cProductVariant.add(api, variant)?.product_variant_id ?? string.Empty;
                if (!string.IsNullOrWhiteSpace(productVariantId))
                {
                    productVariantIds.Add(productVariantId);
                }
            }
            return productVariantIds;
        }

        //product.variant.update
        public static string update_batch(a2cSimpleConnector_v1_1 api, List<variantUpdate> updateParams, ILoggingService logger, string loggingLevel)
        {
            string jsonString = JsonConvert.SerializeObject(updateParams);

            string str2 = api.initRequest_POST("product.variant.update.batch", jsonString, logger, loggingLevel).ToString();
            try
            {
                RawResponse = a2cUtilities.FormatJsonString(str2);
            }
            catch (Exception ex)
            {
                FetchException = ex.Message;
            }
            // Returns the request JSON that was sent; the reply is in RawResponse.
            return jsonString;
        }
    }
}
