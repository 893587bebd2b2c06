/*
 * Creates and updates product variants on a remote cart service through a2cSimpleConnector. Each
 * method turns an a2cProductUpdate into a flat parameter dictionary and sends it with initRequest.
 * add returns the new variant id or an empty string; when the cart rejects the quantity parameter,
 * it retries without it and then pushes the quantity through update. update returns an
 * a2cResultInfo whose counters, log text and request detail describe that single call. Both
 * methods format attributes with the same template and delimiter, and neither catches exceptions
 * raised by the HTTP request itself, so those reach the caller.
 */
using System;
using System.Collections.Generic;

using RT2_5.Models.Interfaces;
using EntityServices.Api2Cart.Json;

namespace EntityServices.Api2Cart
{
    public class a2cProductVariant
    {
        /// <summary>
        /// Produces one bracketed fragment per attribute; for type "Size", value "L" and price 0 it
        /// yields "attributes[Size][L]=0".
        /// </summary>
        private const string attributeTemp = @"attributes[{0}][{1}]={2}";

        /// <summary>
        /// Joins the fragments, so two attributes become
        /// "attributes[Size][L]=0&amp;attributes[Color][Red]=0"; once initRequest decodes the
        /// escaped '&amp;' they are separate query parameters.
        /// </summary>
        private const string attributeDelim = @"&";

        /// <summary>
        /// Returns the variant id from the response. It returns an empty string when pItem.id is
        /// null, the response has no id, an unsupported-parameter message other than the quantity
        /// one comes back, the variant already exists, or deserializing throws.
        /// </summary>
        public static string add(a2cSimpleConnector api, a2cProductUpdate pItem, ILoggingService logger, string loggingLevel)
        {
            var retVal = "";
            if (pItem.id == null) return "";

            Dictionary<string, string> parameters = new Dictionary<string, string>();

            parameters.Add("product_id", pItem.id);

            parameters.Add("model", pItem.model);

            // Convert.ToInt32 rounds a decimal to the nearest integer with ties to even, so 5.7
            // sends "6" and 2.5 sends "2"; the rounded value is kept so it can be re-sent through
            // update if the cart rejects the parameter.
            int assignQty;
            if (pItem.quantity != null) assignQty = Convert.ToInt32((decimal)pItem.quantity);
            else assignQty = 0;
            if (pItem.quantity != null) parameters.Add("quantity", assignQty.ToString());

            // Any failure while building the list, such as a null attributes collection, is
            // swallowed and the variant is added without attributes.
            try
            {
                List<string> listAttributes = new List<string>();
                foreach (a2cAttribute attr in pItem.attributes)
                {
                    var attrValue = attr.value;
                    // An empty value becomes a single space, so the second bracket is never empty,
                    // e.g. "attributes[Size][ ]=0".
                    if (attrValue == "") attrValue = " ";
                    listAttributes.Add(string.Format(attributeTemp, attr.type, attrValue, attr.price));
                }
                if (listAttributes.Count > 0)
                {
                    string stringAttributes = string.Join(attributeDelim, listAttributes.ToArray());
                    // Stored as one value; initRequest URL-encodes it, decodes the escapes again
                    // and, for product.variant.add, strips the leading "attributes=" so each
                    // fragment becomes its own parameter.
                    parameters.Add("attributes", stringAttributes);
                }
            }
            catch
            {
            }


            // The request runs outside the try blocks, so a network or HTTP error propagates to
            // the caller instead of producing an empty result.
            string jsonResponse = api.initRequest("product.variant.add", parameters, logger, loggingLevel).ToString();
            try
            {
                response rspns = a2cInterface.Deserialize<EntityServices.Api2Cart.Json.response>(jsonResponse, api);
                if (rspns != null)
                {
                    a2cError.RecordError(rspns, logger, loggingLevel);
                    if (rspns.result != null)
                    {
                        if (rspns.result.product_variant_id != null)
                            retVal = rspns.result.product_variant_id;
                    }
                    if (rspns.return_message.Contains("not supported"))
                    {
                        // The retry sets quantity to null on the caller's object so the recursive
                        // add omits the parameter, then pushes the rounded original quantity to
                        // the new variant through update using the returned id; pItem.quantity
                        // stays null afterwards and update's result is discarded.
                        if (rspns.return_message.Contains("Parameter 'quantity' is not valid or is not supported for this cart."))
                        {
                            pItem.quantity = null;
                            var res = add(api, pItem, logger, loggingLevel);
                            retVal = res;
                            var pvu = new a2cProductUpdate(res);
                            pvu.product_id = pItem.id;
                            pvu.name = pItem.name;
                            pvu.quantity = Convert.ToDecimal(assignQty);
                            update(api, pvu, logger, loggingLevel);
                        }
                        else retVal = string.Empty;
                    }
                    // An existing variant yields an empty string even when the response also
                    // carried an id.
                    if (rspns.return_message.Contains("already exists"))
                    {
                        retVal = string.Empty;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged rather than rethrown, and retVal keeps whatever id was
                // assigned before the failure, for example when return_message is null and the
                // Contains checks throw.
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel, false);


            }
            return retVal;

        }

        /// <summary>
        /// Pushes id, optional product_id, quantity, manage_stock and options for one variant and
        /// reports the outcome in the returned object instead of throwing for bad responses; a null
        /// pItem.id returns an empty result without contacting the cart, and once a request is sent
        /// exactly one RequestDetail entry is added.
        /// </summary>
        public static a2cResultInfo update(a2cSimpleConnector api, a2cProductUpdate pItem, ILoggingService logger, string loggingLevel)
        {
            a2cResultInfo resultInfo = new a2cResultInfo();
            if (pItem.id == null) return resultInfo; ;

            Dictionary<string, string> parameters = new Dictionary<string, string>();

            parameters.Add("id", pItem.id);

            if (pItem.product_id != null && pItem.product_id != "") parameters.Add("product_id", pItem.product_id);

            // InvariantCulture keeps the decimal point, so 2.5 is sent as "2.5" whatever the
            // machine's culture; unlike add, the quantity is not rounded.
            if (pItem.quantity != null) parameters.Add("quantity", pItem.quantity.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (pItem.manage_stock != null) parameters.Add("manage_stock", pItem.manage_stock);
            try
            {
                // Attribute errors, e.g. a null collection, are recorded on resultInfo but the
                // update is still sent; the RawResponse set in the catch is overwritten once the
                // request returns.
                List<string> listAttributes = new List<string>();
                foreach (a2cAttribute attr in pItem.attributes)
                {
                    var attrValue = attr.value;
                    if (attrValue == "") attrValue = " ";
                    listAttributes.Add(string.Format(attributeTemp, attr.type, attrValue, attr.price));
                }
                if (listAttributes.Count > 0)
                {
                    string stringAttributes = string.Join(attributeDelim, listAttributes.ToArray());
                    // Sent under "options", which initRequest's "attributes=attributes" check does
                    // not match, so the joined fragments stay URL-encoded as a single value.
                    parameters.Add("options", stringAttributes);
                }
            }
            catch (Exception ex)
            {
                resultInfo.RawResponse = "Api2Cart- Exception: " + ex.Message;
                resultInfo.LogString += Environment.NewLine + "Api2Cart- Exception: " + ex.Message;
                resultInfo.Exception = ex;
            }

            int updatedCount = 0;
            string jsonResponse = api.initRequest("product.variant.update", parameters, logger, loggingLevel).ToString();

            // -1 marks that no return code was read; Return_Code is appended to the detail only
            // when updated_items was present.
            int retCode = -1;
            string retMessage = string.Empty;
            try
            {
                resultInfo.RawResponse = jsonResponse;
                response rspns = a2cInterface.Deserialize<EntityServices.Api2Cart.Json.response>(jsonResponse, api);

                if (rspns != null)
                {
                    a2cError.RecordError(rspns, logger, loggingLevel);
                    if (rspns.result != null)
                    {
                        if (rspns.result.updated_items != null)
                        {
                            string r = rspns.result.updated_items;

                            // A non-numeric count leaves updatedCount at 0, which is counted as a
                            // failed push and records the cart's message.
                            Int32.TryParse(r, out updatedCount);
                            resultInfo.ResultString = $"product_variant_id: {rspns.result.product_variant_id}";
                            if (updatedCount > 0)
                            {
                                resultInfo.Count_Success++;
                            }
                            else
                            {
                                resultInfo.ReturnMessage.Add(rspns.return_message);
                                resultInfo.Count_PushFailed++;
                            }
                            retCode = rspns.return_code;
                            retMessage = rspns.return_message;

                            resultInfo.UpdatedCount = updatedCount;
                            resultInfo.ReturnCode = rspns.return_code;

                            resultInfo.LogString += $"{Environment.NewLine}Api2Cart - Push - Updated Count: {updatedCount}, ReturnMessage: {rspns.return_message}";
                        }
                        else
                        {
                            resultInfo.LogString += Environment.NewLine + "Api2Cart - Push Variant Quantity: updated_items is null";
                            resultInfo.Count_UpdateCountNull++;
                        }
                    }
                    else
                    {
                        resultInfo.LogString += System.Environment.NewLine + "Api2Cart - Push Variant Quantity: result is null";
                        resultInfo.Count_ResultNull++;
                    }
                }
                else
                {
                    // A null response only adds log text; no counter is incremented.
                    resultInfo.LogString += System.Environment.NewLine + "Api2Cart - Push Variant Quantity: response is null";
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel, false);

                resultInfo.LogString += System.Environment.NewLine + "Api2Cart- Exception: " + e.Message;
                resultInfo.Exception = e;
                resultInfo.Count_Exception++;

            }

            // Example detail: "WebProductId: 12, RtProductId: 7, Quantity: 5, Updated_Items: 1,
            // Return_Code: 0, Return_Message: ..."; a null quantity prints as 0.
            string returnData = $"WebProductId: {pItem.product_id}, RtProductId: {pItem.RtProductId}, Quantity: {pItem.quantity.GetValueOrDefault()}, Updated_Items: {updatedCount}";
            if (retCode > -1)
            {
                returnData += $", Return_Code: {retCode}";
            }
            if (!string.IsNullOrWhiteSpace(retMessage))
            {
                returnData += ", Return_Message: " + retMessage;
            }

            resultInfo.RequestDetail.Add(returnData);

            return resultInfo;
        }
    }
}
