using EntityServices.Api2Cart.Json;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;

namespace EntityServices.Api2Cart
{
    public static class a2cImage
    {
        /// <summary>
        /// Adds an image to a product. The image content is sent in a form-encoded POST body rather
        /// than in the request URL. ResultString holds the product id from the reply and stays
        /// empty on any failure. Exceptions are caught and their message goes to LogString.
        /// </summary>
        public static a2cResultInfo add(a2cSimpleConnector api, a2cImageData pItem, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Result returned from the function
            a2cResultInfo result = new a2cResultInfo();

            try
            {
                result.ResultString = string.Empty;

                // Create a Product Object
                List<Product> productList = new List<Product>();

                // In order to accomplish the API call we need a dictionary
                // of all attributes that are to be used.  We then build the
                // HTTP URL that is required for the request.

                Dictionary<string, string> webRequest = new Dictionary<string, string>();
                webRequest["product_id"] = pItem.product_id;
                webRequest["image_name"] = pItem.image_name;
                
                webRequest["type"] = pItem.type;
                webRequest["content"] = pItem.content;

                // The content type must match the form encoding for the service to read the
                // fields.
                string webResponse = api.initRequest_POST("product.image.add", webRequest, logger, exCoreInfo.LoggingLevel, "application/x-www-form-urlencoded").ToString();

                // Parse the JSon Response
                response _response = a2cInterface.Deserialize<response>(webResponse, api);

                if (_response != null) // No Error thrown by Deserialize
                {
                    // This only logs, so a reply that has an error code and also a result still
                    // sets ResultString.
                    a2cError.RecordError(_response, logger, exCoreInfo.LoggingLevel);

                    if (_response.result != null)
                    {
                        result.ResultString = _response.result.product_id;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
                result.LogString = "Exception Message: " + ex.Message;
            }
            return result;
        }
        /// <summary>
        /// Points an existing image, found by id within product_id, at url. Unlike add, this uses
        /// the plain request call and sends no content. The result and error handling are the same
        /// as in add.
        /// </summary>
        public static a2cResultInfo update(a2cSimpleConnector api, a2cImageData pItem, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            // Result returned from the function
            a2cResultInfo result = new a2cResultInfo();

            try
            {
                result.ResultString = string.Empty;

                // Create a Product Object
                List<Product> productList = new List<Product>();

                // In order to accomplish the API call we need a dictionary
                // of all attributes that are to be used.  We then build the
                // HTTP URL that is required for the request.

                Dictionary<string, string> webRequest = new Dictionary<string, string>();
                webRequest["product_id"] = pItem.product_id;
                webRequest["id"] = pItem.id;
                webRequest["image_name"] = pItem.image_name;
                webRequest["type"] = pItem.type;
                webRequest["url"] = pItem.url;
            
                string webResponse = api.initRequest("product.image.update", webRequest, logger, exCoreInfo.LoggingLevel).ToString();

                // Parse the JSon Response
                response _response = a2cInterface.Deserialize<response>(webResponse, api);

                if (_response != null) // No Error thrown by Deserialize
                {
                    a2cError.RecordError(_response, logger, exCoreInfo.LoggingLevel);

                    if (_response.result != null)
                    {
                        result.ResultString = _response.result.product_id;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
                result.LogString = "Exception Message: " + ex.Message;
            }
            return result;
        }
    }
}
