/*
 * Wraps Api2Cart product calls in static helpers that all follow one pattern. Each builds a string
 * dictionary of parameters, sends it with a method name such as "product.add" through
 * a2cSimpleConnector.initRequest (or initRequest_v1_1), turns the reply into text, deserializes it
 * into response with a2cInterface.Deserialize, hands it to a2cError.RecordError, and then pulls
 * out an id, a count or a list. Exceptions thrown while handling the reply are caught and passed
 * to the logger, so callers get "" or an empty list rather than an exception. The cursor-based
 * product listings follow pagination.next recursively and join every page into one list. Two pure
 * helpers, which make no request, build an a2cOrderProduct from a variant's combinations or from
 * an order line's name text.
 */
using System;
using System.Collections.Generic;
using EntityServices.Api2Cart.Json;
using RT2_5.Models;
using System.Linq;
using Product = EntityServices.Api2Cart.Json.Product;
using System.Drawing;
using System.Data;
using IdeaBlade.Util;
using RT2_5.Models.Interfaces;

namespace EntityServices.Api2Cart
{
    /// <summary>
    /// Holds no state: every member is static and gets the connector, logger and logging level on
    /// each call. Calls that act on an existing product need its id, which callers take from an
    /// earlier call such as add or a listing.
    /// </summary>
    public class a2cProduct
    {
        /// <summary>
        /// Sends name, model, description and price to product.add and returns the new product id
        /// exactly as the reply gives it. It returns "" when the reply deserializes to null, has no
        /// result object, or throws while being handled.
        /// </summary>
        public static string add(a2cSimpleConnector api,
                                 a2cProductUpdate pItem,
                                 ILoggingService logger,
                                 string loggingLevel)
        {
            string product_id = "";
            List<Product> list = new List<Product>();
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["name"] = pItem.name;
            parameters["model"] = pItem.model;
            parameters["description"] = pItem.description;
            // A null price is sent as zero. The number is formatted with the invariant
            // culture.
            parameters["price"] = pItem.price.GetValueOrDefault().ToString(System.Globalization.CultureInfo.InvariantCulture);
            // The request sits outside the try, so an exception thrown by initRequest or by its
            // ToString reaches the caller instead of being logged here.
            string reqRes = api.initRequest("product.add", parameters, logger, loggingLevel).ToString();
            try
            {
                response result = a2cInterface.Deserialize<response>(reqRes, api);
                if (result != null)
                {
                    // The whole reply goes to RecordError before the result is read, so a reply
                    // carrying an error message is handed on even when it also has a result.
                    a2cError.RecordError(result, logger, loggingLevel);
                    if (result.result != null)
                    {
                        // The id is taken as given and may be null if the result object lacks it,
                        // which differs from the "" returned on failure.
                        product_id = result.result.product_id;
                    }
                } // if( result != null
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return product_id;
        } // public static string add

        /// <summary>
        /// Works like add, with two differences: carts whose CartType is exactly "WooCommerce" also
        /// send type "configurable", and the id comes back wrapped, so id 123 returns
        /// "product_id:123". Callers must strip that prefix. On any failure the return value is ""
        /// and has no prefix.
        /// </summary>
        public static string add_json(a2cSimpleConnector api,
                                      a2cProductUpdate pItem, Api2CartCred siteCred,
                                      ILoggingService logger,
                                      string loggingLevel)
        {
            string product_id = "";
            List<Product> list = new List<Product>();
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["name"] = pItem.name;
            parameters["model"] = pItem.model;
            parameters["description"] = pItem.description;
            parameters["price"] = pItem.price.GetValueOrDefault().ToString(System.Globalization.CultureInfo.InvariantCulture);
            // This is a case-sensitive string comparison, so "woocommerce" does not get the type
            // parameter.
            if (siteCred.CartType == "WooCommerce")
                parameters["type"] = "configurable";
            string reqRes = api.initRequest("product.add", parameters, logger, loggingLevel).ToString();
            try
            {
                response result = a2cInterface.Deserialize<response>(reqRes, api);
                if (result != null)
                {
                    a2cError.RecordError(result, logger, loggingLevel);
                    if (result.result != null)
                    {
                        product_id = string.Format("product_id:{0}", result.result.product_id);
                    }
                } // if( result != null
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return product_id;
        } // public static string add_json

        /// <summary>
        /// Requests the store's full attribute list with params "force_all" and copies each
        /// returned attribute into a new list. A null result, a null or empty attribute array, or
        /// an exception while handling the reply all yield an empty list.
        /// </summary>
        public static List<Attributes> attribute_list(a2cSimpleConnector api,
                                                      a2cProductUpdate pItem,
                                                      ILoggingService logger,
                                                      string loggingLevel)
        {
            string e_item = "";
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["params"] = "force_all";
            // Unlike the methods after it, this request carries no product id. It lists attributes
            // for the whole store.
            string reqRes = api.initRequest("attribute.list", parameters, logger, loggingLevel).ToString();
            List<Attributes> list = new List<Attributes>();
            try
            {
                e_item = reqRes;
                response result = a2cInterface.Deserialize<response>(reqRes, api);
                if (result != null)
                {
                    a2cError.RecordError(result, logger, loggingLevel);
                    if (result.result != null)
                    {
                        if (result.result.attribute != null)
                        {
                            if (result.result.attribute.Length > 0)
                            {
                                foreach (Attributes attribute in result.result.attribute)
                                {
                                    list.Add(attribute);
                                } // foreach
                            }
                        } //if( result.result.attribute 
                    }
                } // if( result != null
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return list;
        } // public static List<Attributes> attribute_list

        /// <summary>
        /// Lists the child items of the product whose id is pItem.id, in the language lang_id when
        /// one is given. It returns an empty list on any failure.
        /// </summary>
        public static List<Children> child_item_list(a2cSimpleConnector api,
                                                     a2cProductUpdate pItem,
                                                     string lang_id,
                                                     ILoggingService logger,
                                                     string loggingLevel)
        {
            string e_item = "";
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["params"] = "force_all";
            parameters["product_id"] = pItem.id;
            // Only the exact empty string skips lang_id. A null lang_id is not equal to "", so it
            // is added to the parameters with a null value.
            if (lang_id != "")
                parameters["lang_id"] = lang_id;
            string reqRes = api.initRequest("product.child_item.list", parameters, logger, loggingLevel).ToString();
            List<Children> list = new List<Children>();
            try
            {
                e_item = reqRes;
                response result = a2cInterface.Deserialize<response>(reqRes, api);
                if (result != null)
                {
                    a2cError.RecordError(result, logger, loggingLevel);
                    if (result.result != null)
                    {
                        // The children array is read without a null check. A reply with no
                        // children therefore throws, the bare catch below swallows it, and the
                        // caller gets an empty list with nothing logged.
                        if (result.result.children.Length > 0)
                        {
                            foreach (Children child in result.result.children)
                            {
                                list.Add(child);
                            } // foreach
                        }
                    }
                } // if( result != null
            }
            catch
            {
            }

            return list;
        } // public static List<Children> child_item_list

        /// <summary>
        /// Searches products with product.find and returns every product in the result. find_value
        /// is always sent. The other three search fields are sent only when they are not exactly
        /// "", so a null one is still added with a null value.
        /// </summary>
        public static List<Product> find_json(a2cSimpleConnector api,
                                       a2cProductFind pItem,
                                       ILoggingService logger,
                                       string loggingLevel)
        {
            List<Product> list = new List<Product>();
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["find_value"] = pItem.find_value;
            if (pItem.find_where != "")
                parameters["find_where"] = pItem.find_where;
            if (pItem.find_params != "")
                parameters["find_params"] = pItem.find_params;
            if (pItem.find_what != "")
                parameters["find_what"] = pItem.find_what;

            string reqRes = api.initRequest("product.find", parameters, logger, loggingLevel).ToString();
            try
            {
                response result = a2cInterface.Deserialize<response>(reqRes, api);
                if (result != null)
                {
                    a2cError.RecordError(result, logger, loggingLevel);
                    if (result.result != null)
                    {
                        // When the result has no product array, the list stays empty. A search
                        // with no matches and a failed search look the same to the caller.
                        if (result.result.product != null)
                        {
                            if (result.result.product.Length > 0)
                            {
                                foreach (Product p in result.result.product)
                                {
                                    list.Add(p);
                                } // foreach
                            }
                        } //if( result.result.product 
                        else
                        {
                            if (result.return_message.Contains("Item not found"))
                            {
                            }
                        }
                    }
                } // if( result != null
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return list;
        } // public static List<Product> find_json

        /// <summary>
        /// Builds an order product from a store variant. Name comes from variant.name. Color and
        /// Size are found by matching each combination's value_id against the option-value lists
        /// given by the caller. Model is the variant's u_sku, falling back to u_model.
        /// </summary>
        public static a2cOrderProduct getSizeColor(Product_Variant variant,
                                                   List<a2cOptionValue> listColor,
                                                   List<a2cOptionValue> listSize)
        {
            a2cOrderProduct orderProduct = new a2cOrderProduct();
            orderProduct.Name = variant.name;
            // The lambda captures the variable id, not its value. The loop sets id before each
            // Find, so one predicate serves every lookup. For example, a combination with value_id
            // "12" makes Find return the first list entry whose id is "12".
            string id = "";
            Predicate<a2cOptionValue> predicateOIV = (pData) =>
            {
                if (pData.id == id)
                    return true;
                else
                    return false;
            };
            if (variant.combinations != null)
            {
                foreach (Combinations c in variant.combinations)
                {
                    if (c.combination != null)
                    {
                        foreach (Combination cc in c.combination)
                        {
                            try
                            {
                                id = cc.value_id;
                                // Upper-casing makes "Color", "color" and "COLOR" all match. Names
                                // other than color and size are ignored. If the same name appears
                                // again in a later combination, it overwrites the earlier value.
                                string name = cc.name.ToUpper();
                                if (name == "COLOR")
                                {
                                    // The empty catch covers each combination on its own. A null
                                    // list, a null name, or a lookup whose result cannot be read
                                    // skips only that combination, leaving Color or Size as it
                                    // was, and the loop goes on.
                                    a2cOptionValue oiv = listColor.Find(predicateOIV);
                                    orderProduct.Color = oiv.value;
                                }
                                else if (name == "SIZE")
                                {
                                    a2cOptionValue oiv = listSize.Find(predicateOIV);
                                    orderProduct.Size = oiv.value;
                                }
                            }
                            catch { }
                        } // foreach combination
                    }
                } // foreach combinations
            } // if variants not null
            // Only an exact "" triggers the fallback. A null u_sku stays null and u_model is not
            // used.
            orderProduct.model = variant.u_sku;
            if (orderProduct.model == "")
                orderProduct.model = variant.u_model;

            return orderProduct;
        } // getSizeColor( variant, listColor, listSize );

        /// <summary>
        /// Sends product.image.add for product pItem.id with the given image name. The reply is
        /// converted to text but not parsed, so the caller gets no result and no error from this
        /// method.
        /// </summary>
        public static void image_add(a2cSimpleConnector api,
                      a2cProductUpdate pItem,
                      Api2CartCred cartCred,
                      string imageName,
                      string imageType,
                      ILoggingService logger,
                      string loggingLevel)
        {
            List<Product> list = new List<Product>();
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["product_id"] = pItem.id;
            parameters["image_name"] = imageName;
            // Shopify carts get no type parameter. Every other CartType, null included, falls to
            // default and sends imageType.
            switch (cartCred.CartType)
            {
                case "Shopify":
                    break;
                default:
                    parameters["type"] = imageType;
                    break;
            }

            parameters["url"] = "";
            string reqRes = api.initRequest("product.image.add", parameters, logger, loggingLevel).ToString();
        }

        /// <summary>
        /// Fetches one product by pItem.id with all fields and the given variant params. It returns
        /// a list holding zero or one product. A null id returns an empty list without sending any
        /// request.
        /// </summary>
        public static List<Product> info_json(a2cSimpleConnector api,
                                      a2cProductUpdate pItem,
                                      ILoggingService logger,
                                      string loggingLevel,
                                      string variantParams = "force_all")
        {
            List<Product> list = new List<Product>();
            if (pItem.id == null)
                return list;

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["params"] = "force_all";
            parameters["id"] = pItem.id;
            parameters["product_variant_params"] = variantParams;
            string reqRes = api.initRequest("product.info", parameters, logger, loggingLevel).ToString();
            try
            {
                // product.info returns its product under "result". Renaming the key in the text
                // lets the object deserialize into response.product instead of response.result.
                // The replacement affects every occurrence of the quoted token "result" in the
                // reply, not only the top-level key.
                reqRes = reqRes.Replace("\"result\"", "\"product\"");
                response result = a2cInterface.Deserialize<response>(reqRes, api);
                if (result != null)
                {
                    a2cError.RecordError(result, logger, loggingLevel);
                    if (result.product != null)
                    {
                        try
                        {
                            Product product = result.product;
                            // A product that came back without an id is dropped, so the caller
                            // sees an empty list just as for a miss.
                            if (product.id != null)
                                list.Add(product);
                        }
                        catch { }
                    }
                } // if( result != null
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return list;
        } // public static List<Product> info_json

        /// <summary>
        /// Fetches the first page of up to count products, tags each with apiPk, then calls the
        /// cursor overload to fetch and append every later page. The result is the whole catalogue
        /// in page order. Each page adds one level of recursion.
        /// </summary>
        public static List<Product> list_json(a2cSimpleConnector api,
                                              int count,
                                              string apiPk,
                                              ILoggingService logger,
                                              string loggingLevel,
                                              string variantParams = "force_all")
        {
            List<Product> list = new List<Product>();
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            // The cursor starts as "" and is set only from a deserialized pagination block. If
            // there is no pagination block or the reply fails to deserialize, no further pages are
            // fetched.
            string page_cursor = "";
            string previous_cursor = "";
            // This field list includes product_variants. The cursor overload used for later pages
            // requests the same fields and variant params.
            parameters["params"] = "id,price,description,u_model,images,quantity,name,product_variants";
            parameters["count"] = count.ToString();
            parameters["product_variant_params"] = variantParams;
            string reqRes = api.initRequest("product.list", parameters, logger, loggingLevel).ToString();
            try
            {
                response result = a2cInterface.Deserialize<response>(reqRes, api);
                if (result != null)
                {
                    a2cError.RecordError(result, logger, loggingLevel);
                    // Pagination is read before the product array. So if reading this page's
                    // products throws, later pages are still fetched even though this page adds
                    // nothing.
                    if (result.pagination != null)
                    {
                        page_cursor = result.pagination.next;
                        previous_cursor = result.pagination.previous;
                    }
                    if (result.result != null)
                    {
                        // The product array is read without a null check. A page with no products
                        // throws into the catch below, which logs it, and the page adds nothing.
                        if (result.result.product.Length > 0)
                        {
                            foreach (Product product in result.result.product)
                            {
                                // Products are tagged with apiPk so later code can tell which
                                // store connection each came from.
                                product.apiPk = apiPk;
                                list.Add(product);
                            } // foreach
                        }
                    }
                } // if( result != null
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            // The log line is written whatever the outcome of the page above.
            api.writeLog(0, "OK");
            if (page_cursor != null && page_cursor != "")
            {
                // Later pages come from the cursor overload, which sends no count but the same
                // product_variant_params.
                List<Product> restOfList = list_json(api, page_cursor, apiPk, logger, loggingLevel, variantParams);
                list.AddRange(restOfList);
            }
            return list;
        } // public static List<Product> list_json

        /// <summary>
        /// Fetches a single page from offset start with up to count products, each tagged with
        /// apiPk. It ignores pagination, so callers must step start themselves, for example start
        /// 0, 50, 100 with count 50. Variant params are fixed at "force_all".
        /// </summary>
        public static List<Product> list_json(a2cSimpleConnector api,
                                              int start,
                                              int count,
                                              string apiPk,
                                              ILoggingService logger,
                                              string loggingLevel)
        {
            List<Product> list = new List<Product>();
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["params"] = "id,price,description,u_model,images,quantity,name,product_variants";
            parameters["start"] = start.ToString();
            parameters["count"] = count.ToString();
            parameters["product_variant_params"] = "force_all";
            string reqRes = api.initRequest("product.list", parameters, logger, loggingLevel).ToString();
            try
            {
                response result = a2cInterface.Deserialize<response>(reqRes, api);
                if (result != null)
                {
                    a2cError.RecordError(result, logger, loggingLevel);
                    if (result.result != null)
                    {
                        if (result.result.product.Length > 0)
                        {
                            foreach (Product product in result.result.product)
                            {
                                product.apiPk = apiPk;
                                list.Add(product);
                            } // foreach
                        }
                    }
                } // if( result != null
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            api.writeLog(0, "OK");
            return list;
        } // public static List<Product> list_json

        /// <summary>
        /// Fetches the page at pageCursor, tags each product with apiPk, and recurses on the next
        /// cursor until pagination.next is null or "". The returned list holds this page followed
        /// by all later pages.
        /// </summary>
        public static List<Product> list_json(a2cSimpleConnector api,
         string pageCursor,
         string apiPk,
         ILoggingService logger,
         string loggingLevel,
         string variantParams = "force_all")
        {
            List<Product> list = new List<Product>();
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            string page_cursor = "";
            string previous_cursor = "";
            parameters["params"] = "id,price,description,u_model,images,quantity,name,product_variants";
            parameters["page_cursor"] = pageCursor;
            parameters["product_variant_params"] = variantParams;
            string reqRes = api.initRequest("product.list", parameters, logger, loggingLevel).ToString();
            try
            {
                response result = a2cInterface.Deserialize<response>(reqRes, api);
                if (result != null)
                {
                    a2cError.RecordError(result, logger, loggingLevel);
                    if (result.pagination != null)
                    {
                        page_cursor = result.pagination.next;
                        previous_cursor = result.pagination.previous;
                    }
                    if (result.result != null)
                    {
                        // Here a missing product array is checked, so an empty page does not throw
                        // and paging still continues from the cursor read above.
                        if (result.result.product != null)
                        {
                            if (result.result.product.Length > 0)
                            {
                                foreach (Product product in result.result.product)
                                {
                                    product.apiPk = apiPk;
                                    list.Add(product);
                                } // foreach
                            }
                        } //if( result.result.product 
                    }
                } // if( result != null
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            api.writeLog(0, "OK");
            if (page_cursor != null && page_cursor != "")
            {
                List<Product> restOfList = list_json(api, page_cursor, apiPk, logger, loggingLevel, variantParams);
                list.AddRange(restOfList);
            }
            return list;
        } // public static List<Product> list_json

        /// <summary>
        /// Adds an option named name of the given type to a product through product.option.add on
        /// the standard request path. It returns the option_id from the reply, or "" on failure.
        /// </summary>
        public static string option_add(a2cSimpleConnector api,
string product_id,
string name,
string type,
ILoggingService logger,
string loggingLevel)
        {
            string option_id = "";
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["product_id"] = product_id;
            parameters["name"] = name;
            parameters["type"] = type;

            string reqRes = api.initRequest("product.option.add", parameters, logger, loggingLevel).ToString();
            try
            {
                response result = a2cInterface.Deserialize<response>(reqRes, api);
                if (result != null)
                {
                    a2cError.RecordError(result, logger, loggingLevel);
                    if (result.result != null)
                    {
                        option_id = result.result.option_id;
                    }
                } // if( result != null
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return option_id;
        }

        /// <summary>
        /// Lists the attributes of one product through initRequest_v1_1 rather than initRequest. It
        /// returns them as a new list, or an empty list when there are none or handling the reply
        /// fails.
        /// </summary>
        public static List<Attributes> product_attribute_list(a2cSimpleConnector api,
                                                              string product_id,
                                                              ILoggingService logger,
                                                              string loggingLevel)
        {
            List<Attributes> list = new List<Attributes>();
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["product_id"] = product_id;
            string reqRes = api.initRequest_v1_1("product.attribute.list", parameters, logger, loggingLevel).ToString();
            try
            {
                response result = a2cInterface.Deserialize<response>(reqRes, api);
                if (result != null)
                {
                    a2cError.RecordError(result, logger, loggingLevel);
                    if (result.result != null)
                    {
                        if (result.result.attribute != null && result.result.attribute.Count() > 0)
                        {
                            list = result.result.attribute.ToList();
                        }
                    }
                } // if( result != null
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return list;
        }
        /// <summary>
        /// Sets a product attribute to a value, both named by text, through
        /// product.attribute.value.set. The request is inside the try, so here connector exceptions
        /// are logged too. Nothing is returned, so callers cannot tell whether the update worked.
        /// </summary>
        public static void product_attribute_value_set(a2cSimpleConnector api,
                                                       string product_id,
                                                       string attribute_name,
                                                       string value_name,
                                                       ILoggingService logger,
                                                       string loggingLevel)
        {
            List<Attributes> list = new List<Attributes>();
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["product_id"] = product_id;
            parameters["attribute_name"] = attribute_name;
            parameters["value_name"] = value_name;
            try
            {
                string reqRes = api.initRequest("product.attribute.value.set", parameters, logger, loggingLevel).ToString();
                response result = a2cInterface.Deserialize<response>(reqRes, api);
                if (result != null)
                {
                    a2cError.RecordError(result, logger, loggingLevel);
                    if (result.result != null)
                    {
                        if (result.result.attribute != null && result.result.attribute.Count() > 0)
                        {
                            list = result.result.attribute.ToList();
                        }
                    }
                } // if( result != null
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
        }

        /// <summary>
        /// Lists a product's options through product.option.list. It returns them as a new list, or
        /// an empty list when the reply has none or fails.
        /// </summary>
        public static List<Option> product_option_list(a2cSimpleConnector api,
                                                       string product_id,
                                                       ILoggingService logger,
                                                       string loggingLevel)
        {
            List<Option> list = new List<Option>();
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["product_id"] = product_id;
            string reqRes = api.initRequest("product.option.list", parameters, logger, loggingLevel).ToString();
            try
            {
                response result = a2cInterface.Deserialize<response>(reqRes, api);
                if (result != null)
                {
                    a2cError.RecordError(result, logger, loggingLevel);
                    if (result.result != null)
                    {
                        if (result.result.option != null && result.result.option.Count() > 0)
                        {
                            list = result.result.option.ToList();
                        }
                    }
                } // if( result != null
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return list;
        }

        /// <summary>
        /// Uses the same method name as option_add but on the initRequest_v1_1 path, with
        /// description and option_value parameters. It reads option_value_id from the reply rather
        /// than option_id, and returns string.Empty on failure.
        /// </summary>
        public static string product_option_add(a2cSimpleConnector api,
                                                string product_id,
                                                string description,
                                                string option_value,
                                                ILoggingService logger,
                                                string loggingLevel)
        {
            string option_value_id = string.Empty;
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["product_id"] = product_id;
            parameters["description"] = description;
            parameters["option_value"] = option_value;
            string reqRes = api.initRequest_v1_1("product.option.add", parameters, logger, loggingLevel).ToString();
            try
            {
                response result = a2cInterface.Deserialize<response>(reqRes, api);
                if (result != null)
                {
                    a2cError.RecordError(result, logger, loggingLevel);
                    if (result.result != null)
                    {
                        option_value_id = result.result.option_value_id;
                    }
                } // if( result != null
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return option_value_id;
        }

        /// <summary>
        /// Adds a value to a product option through product.option.value.add. It returns the
        /// option_value_id from the reply, or "" when there is none or handling the reply fails.
        /// </summary>
        public static string product_option_value_add(a2cSimpleConnector api,
                                                      string product_id,
                                                      string description,
                                                      string option_value,
                                                      ILoggingService logger,
                                                      string loggingLevel)
        {
            string option_value_id = string.Empty;
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["product_id"] = product_id;
            parameters["description"] = description;
            parameters["option_value"] = option_value;
            string reqRes = api.initRequest("product.option.value.add", parameters, logger, loggingLevel).ToString();
            try
            {
                response result = a2cInterface.Deserialize<response>(reqRes, api);
                if (result != null)
                {
                    a2cError.RecordError(result, logger, loggingLevel);
                    if (result.result != null)
                    {
                        option_value_id = result.result.option_value_id;
                    }
                } // if( result != null
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return option_value_id;
        }

        /// <summary>
        /// Links a manufacturer to product pItem.id. A null id returns "" without sending a
        /// request. A null manufacturer leaves that parameter out, so only product_id is sent.
        /// </summary>
        public static string manufacturer_add(a2cSimpleConnector api,
                                              a2cProductUpdate pItem,
                                              ILoggingService logger,
                                              string loggingLevel)
        {
            string result = "";
            if (pItem.id == null)
                return "";
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["product_id"] = pItem.id;

            if (pItem.manufacturer != null)
                parameters["manufacturer"] = pItem.manufacturer;
            string reqRes = api.initRequest("product.manufacturer.add", parameters, logger, loggingLevel).ToString();
            try
            {
                response resultx = a2cInterface.Deserialize<response>(reqRes, api);
                if (resultx != null)
                {
                    a2cError.RecordError(resultx, logger, loggingLevel);
                    if (resultx.result != null)
                    {
                        if (resultx.result.manufacturer_id != null)
                        {
                            // The id comes back wrapped with a space after the colon, so id 7
                            // returns "manufacturer_id: 7". This differs from add_json's
                            // "product_id:123" format.
                            result = string.Format("manufacturer_id: {0}", resultx.result.manufacturer_id);
                        }
                    }
                } // if( result != null
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return result;
        } // public static string manufacturer_add

        /// <summary>
        /// Splits an order line name on every hyphen. Segments starting with "Color" or "Size" are
        /// read as comma-separated terms, and the other segments, rejoined with hyphens, become the name. Example: "Belt -
        /// Color : Brown, Size : Large" gives Name "Belt", Color "Brown", Size "Large".
        /// </summary>
        public static a2cOrderProduct parseOrderProductName(string name)
        {
            a2cOrderProduct result = new a2cOrderProduct();
            //The name for a sample product in 3dCart is Brown Color Leather On Duty Belt - 3 inch x 31.5 inch(Color : Brown, Size : 3 inch x 31.5 inch)
            //Luckily, everything after the first '-' is the terms.
            string[] items = name.Split('-');
            string rawName = null;
            foreach (string item in items)
            {
                string iTrimmed = item.Trim();
                // Only segments whose trimmed text starts with exactly "Color" or "Size" are
                // treated as terms. Lower-case "color : red" becomes part of the name.
                if (iTrimmed.StartsWith("Color") | iTrimmed.StartsWith("Size"))
                {
                    string[] pairs = iTrimmed.Split(',');
                    foreach (string pair in pairs)
                    {
                        string pTrimmed = pair.Trim();
                        if (pTrimmed.StartsWith("Color"))
                        {
                            // Only the exact text "Color : " is removed. "Color: Brown", with no
                            // space before the colon, stays "Color: Brown".
                            string color = pTrimmed.Replace("Color : ", "");
                            result.Color = color;
                        }
                        if (pTrimmed.StartsWith("Size"))
                        {
                            string size = pTrimmed.Replace("Size : ", "");
                            result.Size = size;
                        }
                    } // foreach pair in pairs                    
                }
                else
                {
                    // Name segments are joined untrimmed, and only the ends are trimmed
                    // afterwards. "T-Shirt - Color : Red" splits into "T", "Shirt " and "Color :
                    // Red", so Name becomes "T-Shirt". A hyphen inside a term value also splits,
                    // so "Size : 3-inch" gives Size "3", and "inch" joins the name.
                    rawName = rawName == null ? item : rawName + "-" + item;
                    result.Name = rawName.Trim();
                }
            } // foreach
            // If no segment is a name part, Name keeps the default value set by a2cOrderProduct's
            // constructor. An empty input gives one empty segment, so Name is "".
            return result;
        } // a2cOrderProduct parseOrderProductName(string name)

        /// <summary>
        /// Sends product.update for pItem.id with only the fields the caller set, so fields left
        /// null are not sent. A null id returns "" without sending a request.
        /// </summary>
        public static string update(a2cSimpleConnector api,
                                    a2cProductUpdate pItem,
                                    ILoggingService logger,
                                    string loggingLevel)
        {
            string result = "";
            if (pItem.id == null)
                return "";
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["id"] = pItem.id;

            if (pItem.quantity.HasValue)
            {
                // For BigcommerceApi the quantity is cast to int, which drops the fraction: 2.9 is
                // sent as "2". Other carts get the invariant-culture form "2.9", never "2,9".
                if (pItem.cartType == "BigcommerceApi") // BigCommerce needs an int.
                    parameters["quantity"] = ((int)pItem.quantity.GetValueOrDefault()).ToString();
                else
                    parameters["quantity"] = pItem.quantity.GetValueOrDefault().ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
            if (pItem.cost_price.HasValue)
                parameters["cost_price"] = pItem.cost_price.GetValueOrDefault().ToString(System.Globalization.CultureInfo.InvariantCulture);
            // Text fields are sent whenever they are not null, so an empty string is sent as an
            // empty value.
            if (pItem.description != null)
                parameters["description"] = pItem.description ?? string.Empty;
            if (pItem.increase_quantity.HasValue)
                parameters["increase_quantity"] = pItem.increase_quantity.GetValueOrDefault().ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (pItem.name != null)
                parameters["name"] = pItem.name ?? string.Empty;
            if (pItem.price.HasValue)
                parameters["price"] = pItem.price.GetValueOrDefault().ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (pItem.reduce_quantity.HasValue)
                parameters["reduce_quantity"] = pItem.reduce_quantity.GetValueOrDefault().ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (pItem.retail_price.HasValue)
                parameters["retail_price"] = pItem.retail_price.GetValueOrDefault().ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (pItem.short_description != null)
                parameters["short_description"] = pItem.short_description ?? string.Empty;
            if (pItem.sku.HasValue)
                parameters["sku"] = pItem.sku.GetValueOrDefault().ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (pItem.special_price.HasValue)
                parameters["special_price"] = pItem.special_price.GetValueOrDefault().ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (pItem.weight.HasValue)
                parameters["weight"] = pItem.weight.GetValueOrDefault().ToString(System.Globalization.CultureInfo.InvariantCulture);
            // Manufacturer is stricter than the other text fields: empty and whitespace-only
            // values are also left out.
            if (!string.IsNullOrWhiteSpace(pItem.manufacturer))
                parameters["manufacturer"] = pItem.manufacturer;
            // BigcommerceApi carts never get manufacturer_id, even when one is set.
            if (pItem.cartType != "BigcommerceApi")
            {
                if (pItem.manufacturer_id != null)
                    parameters["manufacturer_id"] = pItem.manufacturer_id;
            }
            if (pItem.manage_stock != null)
                parameters["manage_stock"] = pItem.manage_stock;
            string reqRes = api.initRequest("product.update", parameters, logger, loggingLevel).ToString();
            try
            {
                response resultx = a2cInterface.Deserialize<response>(reqRes, api);
                if (resultx != null)
                {
                    a2cError.RecordError(resultx, logger, loggingLevel);
                    if (resultx.result != null)
                    {
                        if (resultx.result.updated_items != null)
                        {
                            // The reply's updated_items value comes back as text, for example
                            // "Updated Items: 1". A "" return covers both a failure and a reply
                            // without updated_items.
                            result = string.Format("Updated Items: {0}", resultx.result.updated_items);
                        }
                    }
                } // if( result != null
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return result;
        } // public static string update

        /// <summary>
        /// Adds a variant to product pItem.id through product.variant.add, with the model when one
        /// is set. A null id returns "" without sending a request. The return uses the same
        /// "Updated Items: n" format as update.
        /// </summary>
        public static string variant_add(a2cSimpleConnector api,
                                         a2cProductUpdate pItem,
                                         ILoggingService logger,
                                         string loggingLevel)
        {
            string result = "";
            if (pItem.id == null)
                return "";
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters["product_id"] = pItem.id;
            if (pItem.model != null)
                parameters["model"] = pItem.model ?? string.Empty;
            string reqRes = api.initRequest("product.variant.add", parameters, logger, loggingLevel).ToString();
            try
            {
                response resultx = a2cInterface.Deserialize<response>(reqRes, api);
                if (resultx != null)
                {
                    a2cError.RecordError(resultx, logger, loggingLevel);
                    if (resultx.result != null)
                    {
                        if (resultx.result.updated_items != null)
                        {
                            result = string.Format("Updated Items: {0}", resultx.result.updated_items);
                        }
                    }
                } // if( result != null
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Returns the values of the option named optionName, matched by exact case-sensitive
        /// Equals. It looks only in the first product_options entry and only at the first
        /// option_value entry. It returns null when that entry has no option with the name, and an
        /// empty list when the product, option or value arrays are missing or empty. Callers must
        /// handle both.
        /// </summary>
        public static List<Value> ExtractProductOptionValues(Product tfsProduct,
                                                             string optionName)
        {
            if (tfsProduct.product_options != null
                && tfsProduct.product_options.Count() > 0)
            {
                if (tfsProduct.product_options[0].option != null
                    && tfsProduct.product_options[0].option.Count() > 0)
                {
                    Option option = tfsProduct.product_options[0].option
                        .Where(w => w.name.Equals(optionName)).FirstOrDefault();
                    if (option == null)
                    {
                        return null;
                    }
                    if (option.option_value != null &&
                        option.option_value.Count() > 0 &&
                        option.option_value[0].value != null &&
                        option.option_value[0].value.Count() > 0)
                    {
                        return option.option_value[0].value.ToList();
                    }
                } // if ( tfsProduct.product_options[0].option != null)
            } // if (tfsProduct.product_options != null
            return new List<Value>();
        } // public static List<Value> ExtractProductOptionValues
    } // public class a2cProduct
} // namespace EntityServices.Api2Cart
