/*
 * Wraps a remote store REST API: each public static method builds a relative endpoint from
 * MidUrlString, sends one HTTP request and turns the JSON reply into model objects from
 * EntityServices.ZendeVoModels. Methods that take a merchant name and access id build their own
 * client through GetHttpClient, while the others reuse an HttpClient the caller supplies, normally
 * one made by GetHttpClient so that its BaseAddress and auth headers are present. Each method that
 * sends a request first sets the process-wide ServicePointManager.SecurityProtocol, so the setting
 * is shared state that every call rewrites. Methods that receive an ILoggingService catch
 * exceptions, log them and return null, 0 or false (CreateProduct returns the input product
 * instead), while most overloads without one let exceptions reach the caller. Status codes are
 * checked only in a few places, so most methods deserialize whatever body comes back.
 */
using EntityServices.ZendeVoModels;
using EntityServices.ZendeVoModels.Containers;
using EntityServices.ZendeVoModels.Requests;
using EntityServices.ZendeVoModels.Responses;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace EntityServices.Utilities
{
    /// <summary>
    /// Holds no per-call state; the only shared values are the public MidUrlString field and the
    /// global ServicePointManager setting, so concurrent callers all see the same endpoint prefix
    /// and protocol flags.
    /// </summary>
    public static class ZendeVoApiUtility
    {      
        /// <summary>
        /// Prefix for every endpoint in this class; it has no leading slash and ends with one, so
        /// "shop.json" becomes MidUrlString followed by "shop.json" and resolves against the
        /// client's BaseAddress. Being a public mutable static, changing it changes the path of
        /// every later request from every caller.
        /// </summary>
        public static string MidUrlString = "admin/api/2020-01/";

        #region HttpClient

        /// <summary>
        /// Builds a new HttpClient and handler on every call and hands ownership to the caller. The
        /// same merchant name and token are attached in three ways: handler credentials, user info
        /// in the BaseAddress, and explicit headers. The base URL comes from
        /// EntityDevSettings.Default.ZendeVo_ApiBaseUrl, so relative endpoints resolve against it;
        /// under standard URI resolution, a base path without a trailing slash loses its last
        /// segment when combined.
        /// </summary>
        public static HttpClient GetHttpClient(string merchantName, string accessId)
        {
            var accesstoken = accessId;

            // The NetworkCredential is used by the handler only when the server issues an
            // authentication challenge; the preset Authorization header below is sent on the first
            // request regardless.
            var httpClientHandler = new HttpClientHandler()
            {
                Credentials = new NetworkCredential(merchantName, accesstoken),
            };

            // UriBuilder puts merchantName and the token into the user-info part of the base URI,
            // so every resolved request URI carries them as well.
            var httpClient = new HttpClient(httpClientHandler)
            {
                BaseAddress = new UriBuilder(EntityDevSettings.Default.ZendeVo_ApiBaseUrl) { UserName = merchantName, Password = accesstoken }.Uri
            };

            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            // Asks intermediaries not to serve cached copies, so count and list calls reflect
            // current server data.
            httpClient.DefaultRequestHeaders.CacheControl = new CacheControlHeaderValue()
            {
                NoCache = true
            };

            // Example: merchantName "m" and token "t" give "m:t", whose bytes Base64-encode to
            // "bTp0", so the header becomes "Basic bTp0". Encoding.Default picks the byte
            // encoding, so non-ASCII names depend on that setting.
            var authority = merchantName + ":" + accesstoken;
            string authorization = Convert.ToBase64String(Encoding.Default.GetBytes(authority));
            httpClient.DefaultRequestHeaders.Add("Authorization", "Basic " + authorization);

            // Sends the raw access token in its own header alongside Basic auth; both are default
            // headers, so they go with every request made through this client.
            httpClient.DefaultRequestHeaders.Add("X-Shopify-Access-Token", accesstoken);

            return httpClient;
        }

        #endregion

        #region API Methods

        #region API Shop Methods

        /// <summary>
        /// Returns the shop record or null. Only a 400 status is treated as failure; any other
        /// status has its body parsed as ShopResponse, so an error body normally yields a null Shop
        /// rather than an exception.
        /// </summary>
        public static Shop GetShop(string merchandName, string accessId, ILoggingService loggingService, string loggingLevel)
        {
            try
            {
                var httpClient = GetHttpClient(merchandName, accessId);

                // SecurityProtocol is a static, process-wide setting, so this assignment also
                // affects connections opened by unrelated code in the same process; it is repeated
                // before every request in this class.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var getEndPoint = MidUrlString + "shop.json";
                // Blocks on .Result; an exception thrown by the request surfaces here wrapped in
                // an AggregateException and is caught and logged below.
                var response = httpClient.GetAsync(getEndPoint).Result;

                if (response != null)
                {
                    if (response.StatusCode == HttpStatusCode.BadRequest)
                    {
                        return null;
                    }

                    var body = response.Content.ReadAsStringAsync().Result;
                    // If the body is empty, JsonConvert returns null and the next line throws a
                    // NullReferenceException, which lands in the catch and ends in a null result.
                    var shopResponse = JsonConvert.DeserializeObject<ShopResponse>(body);

                    return shopResponse.Shop;
                }

            }
            catch (Exception ex)
            {
                // The three empty strings fill the extra LogException parameters; after logging,
                // control falls through to the final return null.
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }
        #endregion

        #region Product Methods

        /// <summary>
        /// Returns the value of Count from count.json. A result of 0 is ambiguous: it is returned
        /// both for a real empty catalogue and after any logged exception.
        /// </summary>
        public static int GetProductCount(string merchandName, string accessId, ILoggingService loggingService, string loggingLevel)
        {
            try
            {
                var httpClient = GetHttpClient(merchandName, accessId);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var getEndPoint = MidUrlString + "products/count.json";
                var response = httpClient.GetAsync(getEndPoint).Result;

                if (response != null)
                {
                    var body = response.Content.ReadAsStringAsync().Result;
                    // No status check: a non-success body without a count field deserializes with
                    // Count left at its default, which the caller cannot tell apart from a real
                    // zero.
                    var countResponce = JsonConvert.DeserializeObject<CountResponse>(body);

                    return countResponce.Count;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return 0;
        }
        /// <summary>
        /// Fetches one product by id through a fresh client; any failure, including a body that
        /// deserializes to null, is logged and yields null.
        /// </summary>
        public static Product GetProductById(string merchandName, string accessId, long id, ILoggingService loggingService, string loggingLevel)
        {
            try
            {
                var httpClient = GetHttpClient(merchandName, accessId);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var getEndPoint = $"{MidUrlString}products/{id}.json";
                var response = httpClient.GetAsync(getEndPoint).Result;

                if (response != null)
                {
                    var body = response.Content.ReadAsStringAsync().Result;
                    var productResponse = JsonConvert.DeserializeObject<SingleProductResponse>(body);

                    return productResponse.Product;
                }
            }
            catch(Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }
        /// <summary>
        /// Same request as the logging overload but with no try/catch, so network and JSON
        /// exceptions propagate to the caller instead of becoming null.
        /// </summary>
        public static Product GetProductById(string merchandName, string accessId, long id)
        {
            var httpClient = GetHttpClient(merchandName, accessId);

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                    SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            var getEndPoint = $"{MidUrlString}products/{id}.json";
            var response = httpClient.GetAsync(getEndPoint).Result;

            if (response != null)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                var productResponse = JsonConvert.DeserializeObject<SingleProductResponse>(body);

                return productResponse.Product;
            }
            return null;
        }

        /// <summary>
        /// Declared async but the GET itself blocks on .Result; only the body read is awaited.
        /// There is no try/catch, so exceptions reach the caller through the returned task.
        /// </summary>
        public static async Task<List<Product>> GetAllProducts(string merchandName, string accessId)
        {
            var httpClient = GetHttpClient(merchandName, accessId);

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                    SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            var getEndPoint = MidUrlString + "products.json";
            var response = httpClient.GetAsync(getEndPoint).Result;

            if (response != null)
            {
                var body = await response.Content.ReadAsStringAsync();

                //Handle an API issue where they are returning the product directly
                if (body.Contains("\"product\": {"))
                {
                     // The Contains test matches only the exact text with one space after the
                     // colon; a compact body such as {"product":{...}} fails it and is parsed as a
                     // ProductResponse list instead.
                     var productResponse = JsonConvert.DeserializeObject<SingleProductResponse>(body);
                     return new List<Product>() { productResponse.Product };
                }
                else
                {
                    // Any body not matched above, including error bodies, goes through
                    // ProductResponse, so the result can be a null list rather than an exception.
                    var productResponse = JsonConvert.DeserializeObject<ProductResponse>(body);
                    return productResponse.Product;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses a caller-supplied client, so it relies on that client already having the
        /// BaseAddress and auth headers that GetHttpClient sets. Returns null after logging any
        /// exception.
        /// </summary>
        public static async Task<List<Product>> GetProductsByIds(HttpClient httpClient, List<long> ids, ILoggingService loggingService, string loggingLevel)
        {
            
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                      SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // The ids are appended to this query string as a comma-separated list.
                var getEndPoint = MidUrlString + "products/product.json?ids=";

                // A null ids list throws here, which the catch logs before returning null; an
                // empty list leaves the endpoint ending in "ids=".
                foreach (var id in ids)
                {
                    getEndPoint += $"{id},";
                }

                // Example: ids [5, 7] build "ids=5,7," and this step trims it to "ids=5,7". With
                // an empty list the last character is '=', so nothing is trimmed.
                if (getEndPoint.ToCharArray()?.LastOrDefault().ToString() == ",")
                {
                    getEndPoint = getEndPoint.Substring(0, getEndPoint.Length - 1);
                }

                var response = httpClient.GetAsync(getEndPoint).Result;

                if (response != null)
                {
                    var body = await response.Content.ReadAsStringAsync();
                    // Expects a top-level JSON array; an object-shaped body makes Json.NET throw a
                    // JsonSerializationException, which the catch turns into null.
                    var products = JsonConvert.DeserializeObject<List<Product>>(body);
                    return products;
                }
            }
            catch(Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                // Returns null on any exception so the caller sees the same result as for a
                // missing response.
                return null;
            }
            return null;
        }

        /// <summary>
        /// Requests products whose ids come after the given id, using the since_id query parameter;
        /// the reply is parsed as a bare array like GetProductsByIds.
        /// </summary>
        public static async Task<List<Product>> GetProductsAfterId(HttpClient httpClient, long id, ILoggingService loggingService, string loggingLevel)
        {
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                      SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // The id is a long, so it needs no escaping; 0 gives "since_id=0".
                var getEndPoint = $"{MidUrlString}products/product.json?since_id={id}";

                var response = httpClient.GetAsync(getEndPoint).Result;

                if (response != null)
                {
                    var body = await response.Content.ReadAsStringAsync();
                    var products = JsonConvert.DeserializeObject<List<Product>>(body);
                    return products;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
            return null;
        }

        /// <summary>
        /// Looks a product up by exact title and returns the first match, or null when there is
        /// none or the call fails.
        /// </summary>
        public static async Task<Product> GetProductByTitle(HttpClient httpClient, string title, ILoggingService loggingService, string loggingLevel)
        {
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                      SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // EscapeDataString percent-encodes the title so spaces and '&' survive in the
                // query; a null title makes it throw ArgumentNullException, which the catch logs.
                var getEndPoint = MidUrlString + "products.json?title=" + Uri.EscapeDataString(title);
                var response = httpClient.GetAsync(getEndPoint).Result;

                if (response != null)
                {
                    var body = await response.Content.ReadAsStringAsync();
                    var products = JsonConvert.DeserializeObject<ProductResponse>(body);
                    // The null-conditional covers a body with no products array; FirstOrDefault
                    // covers an empty one. Both give null.
                    return products.Product?.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
            return null;
        }

        /// <summary>
        /// Creates a product and returns the server's copy. Null input or an empty Variants list is
        /// rejected with null. A non-200/201 status or any exception returns the caller's own
        /// product object unchanged, so callers must inspect the result (for example its Id) to
        /// know whether creation happened.
        /// </summary>
        public static async Task<Product> CreateProduct(string merchandName, string accessId, Product product, ILoggingService loggingService, string loggingLevel)
        {
            if (product == null)
            {
                loggingService.LogInfo("CreateProduct(Product product) Product was null", loggingLevel);
                return null;
            }

            // A null Variants list passes this check because null == false is false; only a
            // non-null list with no items is rejected.
            if (product.Variants?.Any() == false)
            {
                loggingService.LogInfo("CreateProduct(Product product) Product did not contain at least one variant!", loggingLevel);
                return null;
            }

            try
            {
                var httpClient = GetHttpClient(merchandName, accessId);

                // The product is sent wrapped in CreateProductRequest rather than bare, unlike
                // UpdateProductTitle which serializes the Product directly.
                var pr = new CreateProductRequest();
                pr.Product = product;

                var jsonBody = JsonConvert.SerializeObject(pr);
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var postEndPoint = MidUrlString + "products.json";
                var response = await httpClient.PostAsync(postEndPoint, stringContent);

                if (response != null)
                {
                    // Only 201 Created and 200 OK are read as success; 202 or any other 2xx status
                    // falls into the else branch.
                    if (response.StatusCode == HttpStatusCode.Created || response.StatusCode == HttpStatusCode.OK)
                    {
                        var body = response.Content.ReadAsStringAsync().Result;
                        var productResponse = JsonConvert.DeserializeObject<SingleProductResponse>(body);

                        return productResponse.Product;
                    }
                    else
                    {
                        // On a rejected request the unchanged input is returned, so the same
                        // object comes back whether the server refused it or never answered.
                        return product;
                    }
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // Reached after a logged exception, and also if the response is null; both cases
            // return the input product.
            return product;
        }

        /// <summary>
        /// Sends the serialized Product bare in a PUT to products/{id}.json and returns the product
        /// parsed from the reply. Null input or an Id of zero or less returns null after an info
        /// log.
        /// </summary>
        public static async Task<Product> UpdateProductTitle(HttpClient httpClient, Product product, ILoggingService loggingService, string loggingLevel)
        {
            if (product == null)
            {
                loggingService.LogInfo("CreateProduct(Product product) Product was null", loggingLevel);
                return null;
            }

            // Ids of zero or below are rejected before any request, since the id forms part of the
            // URL.
            if (product.Id <= 0)
            {
                loggingService.LogInfo("CreateProduct(Product product) Product id was 0", loggingLevel);
                return null;
            }

            try
            {
                // The whole Product object is serialized, so every property it exposes goes into
                // the PUT body, not only the title.
                var jsonBody = JsonConvert.SerializeObject(product);
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var postEndPoint = $"{MidUrlString}products/{product.Id}.json";
                var response = await httpClient.PutAsync(postEndPoint, stringContent);

                if (response != null)
                {
                    var body = await response.Content.ReadAsStringAsync();
                    // The reply shape is chosen by its first non-space character: "[" is parsed as
                    // a product array whose first item is returned; anything else is parsed as a
                    // single-product wrapper. An empty body is not "[", so it takes the wrapper
                    // path, where the null-conditional yields null.
                    if (!body.TrimStart().StartsWith("["))
                        return JsonConvert.DeserializeObject<SingleProductResponse>(body)?.Product;
                    var products = JsonConvert.DeserializeObject<List<Product>>(body);
                    return products?.FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }

            return null;
        }

        /// <summary>
        /// Updates a product with an UpdateProduct model wrapped in UpdateProductRequest and
        /// reports only whether the status was in the 200–299 range; the response body is never
        /// read.
        /// </summary>
        public static async Task<bool> UpdateProduct(string merchantId, string accessId, UpdateProduct product, ILoggingService loggingService, string loggingLevel)
        {
            if (product == null)
            {
                loggingService.LogInfo("UpdateProduct(UpdateProduct product) product was null", loggingLevel);
                return false;
            }

            if (product.Id <= 0)
            {
                loggingService.LogInfo("UpdateProduct(UpdateProduct product) product id was 0", loggingLevel);
                return false;
            }
            try
            {
                var httpClient = GetHttpClient(merchantId, accessId);

                // The request wrapper is built from the UpdateProduct model; the PUT URL uses
                // product.Id, which was checked above to be positive.
                var productUpdateRequest = new UpdateProductRequest(product);

                var body = JsonConvert.SerializeObject(productUpdateRequest);
                var stringContent = new StringContent(body, Encoding.UTF8, "application/json");
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var postEndPoint = $"{MidUrlString}products/{product.Id}.json";
                var response = await httpClient.PutAsync(postEndPoint, stringContent);

                if (response != null)
                {
                    // IsSuccessStatusCode is true only for 200–299, so a 404 for an unknown id
                    // gives false, the same as a logged exception.
                    return response.IsSuccessStatusCode;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return false;
            }

            return false;
        }

        /// <summary>
        /// Issues a DELETE for the product id and returns the raw HttpResponseMessage, leaving
        /// status checks and disposal to the caller. Null input or a non-positive Id returns null
        /// without a request.
        /// </summary>
        public static async Task<HttpResponseMessage> DeleteProduct(HttpClient httpClient, Product product, ILoggingService loggingService, string loggingLevel)
        {
            if (product == null)
            {
                loggingService.LogInfo("DeleteProduct(Product product) Product was null", loggingLevel);
                return null;
            }

            if (product.Id <= 0)
            {
                loggingService.LogInfo("DeleteProduct(Product product) Product id was 0", loggingLevel);
                return null;
            }

            try
            {
                var jsonBody = JsonConvert.SerializeObject(product);
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var postEndPoint = $"{MidUrlString}products/{product.Id}.json";
                var response = await httpClient.DeleteAsync(postEndPoint);

                // The caller receives the response as-is; a 404 or 401 is returned, not thrown,
                // since DeleteAsync does not throw on error statuses.
                return response;
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }
        #endregion

        #region Custom Collections

        /// <summary>
        /// Same pattern as GetProductCount against custom_collections/count.json: 0 is returned
        /// both for an empty count and after a logged exception.
        /// </summary>
        public static int GetCustomCollectionsCount(string merchandName, string accessId, ILoggingService loggingService, string loggingLevel)
        {
            try
            {
                var httpClient = GetHttpClient(merchandName, accessId);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var getEndPoint = MidUrlString + "custom_collections/count.json";
                var response = httpClient.GetAsync(getEndPoint).Result;

                if (response != null)
                {
                    var body = response.Content.ReadAsStringAsync().Result;
                    var countResponce = JsonConvert.DeserializeObject<CountResponse>(body);

                    return countResponce.Count;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return 0;
        }

        /// <summary>
        /// Returns all custom collections, handling a reply that holds one collection object
        /// instead of a list. There is no try/catch, so failures propagate to the caller.
        /// </summary>
        public static List<CustomCollection> GetAllCustomCollections(string merchandName, string accessId)
        {
            var httpClient = GetHttpClient(merchandName, accessId);

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                   SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            var getEndPoint = MidUrlString + "custom_collections.json";
            var response = httpClient.GetAsync(getEndPoint).Result;

            if (response != null)
            {
                var body = response.Content.ReadAsStringAsync().Result;
                
                // The prefix test is exact, with no whitespace after the braces or colon; any
                // spacing or a different first key sends the body to the list branch.
                if (body.StartsWith(@"{""custom_collection"":{"))
                {
                    var singleCollection = JsonConvert.DeserializeObject<CustomCollectionWrapper>(body);
                    // If the wrapper deserializes to null, the result is a one-element list
                    // holding null rather than an empty list.
                    return new List<CustomCollection>() { singleCollection?.Custom_Collection };
                }
                else
                {
                    var custCollectionResponse = JsonConvert.DeserializeObject<CustomCollectionResponse>(body);
                    return custCollectionResponse?.CustomCollections;
                }
            }
            return null;
        }

        /// <summary>
        /// Posts the collection wrapped in CustomCollectionWrapper and reads the reply back through
        /// the same wrapper type. There is no status check, so an error body usually yields null
        /// from Custom_Collection rather than an exception.
        /// </summary>
        public static async Task<CustomCollection> CreateCustomCollection(string merchandName, string accessId, CustomCollection customCollection, ILoggingService loggingService, string loggingLevel)
        {
            if (customCollection == null)
            {
                loggingService.LogInfo("CreateCustomCollection(CustomCollection product) CustomCollection was null", loggingLevel);
                return null;
            }

            try
            {
                var httpClient = GetHttpClient(merchandName, accessId);

                var colWrapper = new CustomCollectionWrapper(customCollection);

                var jsonBody = JsonConvert.SerializeObject(colWrapper);
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var postEndPoint = MidUrlString + "custom_collections.json";
                var response = await httpClient.PostAsync(postEndPoint, stringContent);

                if (response != null)
                {
                    var body = response.Content.ReadAsStringAsync().Result;
                    // The same wrapper type is used for the request and the reply, so the created
                    // collection is expected under the same JSON key as the one sent.
                    var createdCollection = JsonConvert.DeserializeObject<CustomCollectionWrapper>(body);

                    return createdCollection?.Custom_Collection;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
            return null;
        }

        //Not the same as collection above:  EntityServices.ZendeVoModels.Responses.Collect and EntityServices.ZendeVoModels.Collect
        public static async Task<EntityServices.ZendeVoModels.Collect> CreateCollect(string merchandName, string accessId, EntityServices.ZendeVoModels.Collect collect, ILoggingService loggingService, string loggingLevel)
        {
            // Creates a collect with a POST to collects.json; a null input is rejected with an
            // info log and no request.
            if (collect == null)
            {
                loggingService.LogInfo("CreateCollect(Collect collect) collect was null", loggingLevel);
                return null;
            }

            try
            {
                var httpClient = GetHttpClient(merchandName, accessId);

                // The collect is sent inside CollectWrapper, but the reply below is read as a bare
                // Collect, not through the wrapper.
                var colWrapper = new CollectWrapper(collect);

                var jsonBody = JsonConvert.SerializeObject(colWrapper);
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var postEndPoint = MidUrlString + "collects.json";
                var response = await httpClient.PostAsync(postEndPoint, stringContent);

                if (response != null)
                {
                    var body = response.Content.ReadAsStringAsync().Result;
                    // No status check: whatever body the server returns is deserialized straight
                    // into a Collect and returned.
                    var createdCollect = JsonConvert.DeserializeObject<EntityServices.ZendeVoModels.Collect>(body);

                    return createdCollect;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
            return null;
        }
        #endregion

        #region Images

        /// <summary>
        /// Adds an image to the given product using a caller-supplied client and returns the
        /// created image parsed through ImageResponse, or null after any failure.
        /// </summary>
        public static async Task<Image> CreateImage(HttpClient httpClient, Image image, long productId, ILoggingService loggingService, string loggingLevel)
        {
            if (image == null)
            {
                loggingService.LogInfo("CreateImage(Image image) image was null", loggingLevel);
                return null;
            }

            // This writes to the caller's object, so its Id stays 0 after the call even if the
            // request then fails.
            image.Id = 0; // coming in with an id, which is preventing it from being created

            try
            {
                var imageWrapper = new CreateImageWrapper(image);
                var jsonBody = JsonConvert.SerializeObject(imageWrapper);
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                      SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // The product id comes only from the productId argument; nothing here checks that
                // it is positive.
                var postEndPoint = $"{MidUrlString}products/{productId}/images.json";
                var response = await httpClient.PostAsync(postEndPoint, stringContent);

                if (response != null)
                {
                    var body = await response.Content.ReadAsStringAsync();
                    // Parsed with ImageResponse, whereas the merchant-name overload of CreateImage
                    // below parses with ResponseImage.
                    var resultingImage = JsonConvert.DeserializeObject<ImageResponse>(body);

                    return resultingImage?.Image;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
           

            return null;
        }


        /// <summary>
        /// Sends the serialized image bare in a PUT to products/{productId}/images/{image.Id}.json
        /// and returns the reply parsed as a bare Image. Only null input is rejected; the Id is not
        /// checked.
        /// </summary>
        public static async Task<Image> UpdateImage(HttpClient httpClient, Image image, long productId, ILoggingService loggingService, string loggingLevel)
        {
            if (image == null)
            {
                loggingService.LogInfo("CreateImage(Image image) image was null", loggingLevel);
                return null;
            }

            try
            {
                // No wrapper is used here, unlike CreateImage and the merchant-name UpdateImage
                // overload, which both send CreateImageWrapper.
                var jsonBody = JsonConvert.SerializeObject(image);

                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                      SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var postEndPoint = $"{MidUrlString}products/{productId}/images/{image.Id}.json";
                var response = await httpClient.PutAsync(postEndPoint, stringContent);

                if (response != null)
                {
                    var body = await response.Content.ReadAsStringAsync();
                    // Whatever the status, the body is deserialized directly as an Image; the
                    // object returned is whatever Json.NET builds from that JSON.
                    var resultingImage = JsonConvert.DeserializeObject<Image>(body);

                    return resultingImage;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }


            return null;
        }

        /// <summary>
        /// Deletes one image of a product and returns the raw response for the caller to check and
        /// dispose. Null input or a non-positive image Id returns null without a request.
        /// </summary>
        public static async Task<HttpResponseMessage> DeleteImage(HttpClient httpClient, Image image, long productId, ILoggingService loggingService, string loggingLevel)
        {
            if (image == null)
            {
                loggingService.LogInfo("DeleteImage(Image image) image was null", loggingLevel);
                return null;
            }

            // Image ids of zero or below are refused because the id is part of the DELETE URL.
            if (image.Id <= 0)
            {
                loggingService.LogInfo("DeleteProduct(Image image) image id was 0", loggingLevel);
                return null;
            }

            try
            {
                var jsonBody = JsonConvert.SerializeObject(image);
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var postEndPoint = $"{MidUrlString}products/{productId}/images/{image.Id}.json";
                var response = await httpClient.DeleteAsync(postEndPoint);

                return response;
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }
        #endregion

        #region Variant Methods

        /// <summary>
        /// Reads one variant by id through a fresh client and returns VariantResponse.Variant; a
        /// body that deserializes to null throws on the member access, which the catch logs before
        /// returning null.
        /// </summary>
        public static async Task<Variant> GetVariantById(string merchandId, string accessId, long variantId, ILoggingService loggingService, string loggingLevel)
        {
            try
            {
                var httpClient = GetHttpClient(merchandId, accessId);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var getEndPoint = $"{MidUrlString}variants/{variantId}.json";
                var response = httpClient.GetAsync(getEndPoint).Result;

                if (response != null)
                {
                    var body = await response.Content.ReadAsStringAsync();
                    var variantResponse = JsonConvert.DeserializeObject<VariantResponse>(body);

                    return variantResponse.Variant;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }

            return null;
        }

        /// <summary>
        /// Looks a variant up by its sku query value and returns the first match. Unlike most
        /// readers here, a non-success status is not parsed: it skips the body and returns null.
        /// </summary>
        public static async Task<Variant> GetVariantBySkuExtended(string merchandId, string accessId, long webProductId, string skuExtended, ILoggingService loggingService, string loggingLevel)
        {
            Variant returnVariant = null;
            try
            {
                var httpClient = GetHttpClient(merchandId, accessId);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // EscapeDataString keeps characters such as '/' or '&' in the sku from breaking
                // the query; a null sku makes it throw ArgumentNullException, which the catch
                // logs.
                var getEndPoint = $"{MidUrlString}variants.json?sku=" + Uri.EscapeDataString(skuExtended);
                var response = httpClient.GetAsync(getEndPoint).Result;

                // Combining the null test with IsSuccessStatusCode means a 4xx/5xx body is never
                // deserialized.
                if (response != null && response.IsSuccessStatusCode)
                {
                    var body = await response.Content.ReadAsStringAsync();
                    var multiVariantResponse = JsonConvert.DeserializeObject<MultiVariantResponse>(body);

                    // Returns null when the body has no variants array or an empty one; several
                    // matches yield only the first.
                    returnVariant = multiVariantResponse?.Variant?.FirstOrDefault();
                    return returnVariant;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }

            return returnVariant;
        }
        
        /// <summary>
        /// Creates a variant under a product. Results have three meanings: null for a null input or
        /// an exception, an empty new Variant() when the server answers with neither 200 nor 201,
        /// and the parsed variant on success.
        /// </summary>
        public static async Task<Variant> CreateVariantAsync(string merchantId, string accessId, long productId, Variant variant, ILoggingService loggingService, string loggingLevel)
        {
            if (variant == null)
            {
                loggingService.LogInfo("CreateVariant(Variant variant) variant was null", loggingLevel);
                return null;
            }

            try
            {
                var httpClient = GetHttpClient(merchantId, accessId);

                var variantRequest = new CreateVariantRequest
                {
                    Variant = variant
                };

                var body = JsonConvert.SerializeObject(variantRequest);
                var stringContent = new StringContent(body, Encoding.UTF8, "application/json");
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var postEndPoint = $"{MidUrlString}products/{productId}/variants.json";
                var response = await httpClient.PostAsync(postEndPoint, stringContent);

                if (response != null)
                {
                    // Only 201 and 200 are accepted; other statuses, including other 2xx codes,
                    // take the else branch.
                    if (response.StatusCode == HttpStatusCode.Created || response.StatusCode == HttpStatusCode.OK)
                    {
                        var resBody = await response.Content.ReadAsStringAsync();
                        var varientResponse = JsonConvert.DeserializeObject<VariantResponse>(resBody);

                        return varientResponse.Variant;
                    }
                    else
                    {
                        // A default Variant marks a rejected request, so callers can tell it from
                        // null, which means bad input or an exception.
                        return new Variant();
                    }
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
            return null;
        }

        /// <summary>
        /// Updates a variant by PUT to variants/{variant.Id}.json and returns the whole
        /// VariantResponse rather than only the variant. There is no status check, so an error body
        /// comes back as a response whose Variant is probably null.
        /// </summary>
        public static async Task<VariantResponse> UpdateVariant(string merchantId, string accessId, UpdateVariant variant, ILoggingService loggingService, string loggingLevel)
        {
            if (variant == null)
            {
                loggingService.LogInfo("UpdateVariant(Variant variant) variant was null", loggingLevel);
                return null;
            }

            try
            {
                var httpClient = GetHttpClient(merchantId, accessId);

                var requestVariant = new UpdateVariantRequest(variant);

                var body = JsonConvert.SerializeObject(requestVariant);
                var stringContent = new StringContent(body, Encoding.UTF8, "application/json");
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // variant.Id is not checked, so a zero id still produces the URL variants/0.json.
                var postEndPoint = $"{MidUrlString}variants/{variant.Id}.json";
                var response = await httpClient.PutAsync(postEndPoint, stringContent);

                if (response != null)
                {
                    var resBody = await response.Content.ReadAsStringAsync();
                    var varientResponse = JsonConvert.DeserializeObject<VariantResponse>(resBody);

                    // The wrapper itself is returned, leaving callers to read its Variant
                    // property.
                    return varientResponse;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }

            return null;
        }

        /// <summary>
        /// Deletes a variant under a product and returns the raw response. Only variantId is
        /// validated; productId goes into the URL unchecked.
        /// </summary>
        public static async Task<HttpResponseMessage> DeleteVariant(HttpClient httpClient, long productId, long variantId, ILoggingService loggingService, string loggingLevel)
        {
            // Zero or negative ids stop here with an info log and a null result, without any
            // request.
            if (variantId <= 0)
            {
                loggingService.LogInfo("DeleteVariant(long variantId) variantId id was 0", loggingLevel);
                return null;
            }

            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var postEndPoint = $"{MidUrlString}products/{productId}/variants/{variantId}.json";
                var response = await httpClient.DeleteAsync(postEndPoint);

                return response;
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }
        #endregion

        #region Location Methods

        /// <summary>
        /// Returns all locations, or null for a 400 status. There is no try/catch, so exceptions
        /// reach the caller through the task.
        /// </summary>
        public static async Task<List<Location>> GetAllLocations(string merchantName, string accessId)
        {
            var httpClient = GetHttpClient(merchantName, accessId);

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                    SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // The path segment is capitalized "Locations", unlike the lower-case segments used
            // elsewhere; URL paths are case-sensitive under the URI standard, so the server
            // decides whether it matches.
            var getEndPoint = MidUrlString + "Locations.json";
            var response = await httpClient.GetAsync(getEndPoint);

            if (response != null)
            {
                // Only 400 is treated as failure; other error statuses are parsed as
                // LocationsResponse and usually yield a null list.
                if (response.StatusCode == HttpStatusCode.BadRequest)
                {
                    return null;
                }

                var body = response.Content.ReadAsStringAsync().Result;
                var locationsResponse = JsonConvert.DeserializeObject<LocationsResponse>(body);

                return locationsResponse.Locations;
            }

            return null;
        }

        /// <summary>
        /// Fetches one location through a caller-supplied client and parses the body as a bare
        /// Location, not through a wrapper; any exception is logged and gives null.
        /// </summary>
        public static async Task<Location> GetLocationById(HttpClient httpClient, long locationId, ILoggingService loggingService, string loggingLevel)
        {
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var getEndPoint = $"{MidUrlString}Locations/{locationId}.json";

                var response = httpClient.GetAsync(getEndPoint).Result;

                if (response != null)
                {
                    var body = await response.Content.ReadAsStringAsync();
                    var location = JsonConvert.DeserializeObject<Location>(body);

                    return location;
                }
            }
            catch(Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
            return null;
        }

        /// <summary>
        /// Reads the location count through a caller-supplied client; as with the other count
        /// methods, 0 is returned both for a real zero and after a logged exception.
        /// </summary>
        public static async Task<int> GetLocationCount(HttpClient httpClient, ILoggingService loggingService, string loggingLevel)
        {
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var getEndPoint = MidUrlString + "Locations/count.json";

                var response = httpClient.GetAsync(getEndPoint).Result;

                if (response != null)
                {
                    var body = await response.Content.ReadAsStringAsync();
                    var countResponce = JsonConvert.DeserializeObject<CountResponse>(body);

                    return countResponce.Count;
                }
            }
            catch(Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return 0;
            }

            return 0;
        }
        #endregion

        #region Inventory Methods

        /// <summary>
        /// Reads all inventory levels and expects a top-level JSON array; an object-shaped reply
        /// makes Json.NET throw, which the catch logs before returning null.
        /// </summary>
        public static async Task<List<InventoryLevel>> GetAllInventoryLevels(HttpClient httpClient, ILoggingService loggingService, string loggingLevel)
        {

            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var getEndPoint = MidUrlString + "inventory_levels.json";

                var response = httpClient.GetAsync(getEndPoint).Result;

                if (response != null)
                {
                    var body = await response.Content.ReadAsStringAsync();
                    var inventoryLevels = JsonConvert.DeserializeObject<List<InventoryLevel>>(body);
                    return inventoryLevels;
                }
            }
            catch(Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }

            return null;
        }

        /// <summary>
        /// Logging wrapper around the overload below; it adds only exception handling and returns
        /// null on any failure.
        /// </summary>
        public static async Task<InventoryLevelContainer> UpdateInventoryLevel(string merchantId, string accessId, string locationId, string inventoryItemId, string availableQty, ILoggingService loggingService, string loggingLevel)
        {
            try
            {
                return await UpdateInventoryLevel(merchantId, accessId, locationId, inventoryItemId, availableQty);
            }
            catch(Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Sets a stock level by POST to inventory_levels/set.json and always returns an
        /// InventoryLevelContainer carrying Success and a LogString with the request body. No
        /// exception handling is done here; the logging overload above supplies it.
        /// </summary>
        public static async Task<InventoryLevelContainer> UpdateInventoryLevel(string merchantId, string accessId,
             string locationId, string inventoryItemId, string availableQty)
        {
            var httpClient = GetHttpClient(merchantId, accessId);
            var returnItem = new InventoryLevelContainer();
            var inventoryLevel = new InventoryLevel();

            // All three values are passed as strings and copied into the InventoryLevel unchanged,
            // so no numeric check happens before sending.
            inventoryLevel.LocationId = locationId;
            inventoryLevel.InventoryItemId = inventoryItemId;
            inventoryLevel.Available = availableQty;
            var body = JsonConvert.SerializeObject(inventoryLevel);
            var stringContent = new StringContent(body, Encoding.UTF8, "application/json");
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                   SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            var postEndPoint = MidUrlString + "inventory_levels/set.json";
            var response = await httpClient.PostAsync(postEndPoint, stringContent);
            if (response != null)
            {
                var raw = await response.Content.ReadAsStringAsync();
                // The null-conditional leaves InventoryLevel null when the reply is empty or not
                // JSON, which keeps Success false below.
                returnItem.InventoryLevel = JsonConvert.DeserializeObject<InventoryLevelWrapper>(raw)?.InventoryLevel;

                // Both branches write the same LogString; the only difference is that Success is
                // set to true when a level came back.
                if (returnItem.InventoryLevel == null)
                {
                    returnItem.LogString = Environment.NewLine + "Body:" + body;
                }
                else
                {
                    returnItem.LogString = Environment.NewLine + "Body:" + body;
                    returnItem.Success = true;
                }

                // Example: a successful call leaves LogString as a newline, "Body:" and the
                // request JSON, then a newline, "Raw Response:" and the reply text.
                returnItem.LogString += Environment.NewLine + "Raw Response:" + raw;
                return returnItem;
            }

            // Reached only if the response is null; the log then holds the request body alone and
            // Success stays false.
            returnItem.LogString = Environment.NewLine + "Body:" + body;
            return returnItem;
        }
        #endregion

        #region Order Methods

        /// <summary>
        /// Returns the order count through a fresh client; 0 means either no orders or a logged
        /// exception.
        /// </summary>
        public static async Task<int> GetOrderCount(string merchantId, string accessId, ILoggingService loggingService, string loggingLevel)
        {
            try
            {
                var httpClient = GetHttpClient(merchantId, accessId);

                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var getEndPoint = MidUrlString + "orders/count.json";

                var response = httpClient.GetAsync(getEndPoint).Result;

                if (response != null)
                {
                    var body = await response.Content.ReadAsStringAsync();
                    var countResponce = JsonConvert.DeserializeObject<CountResponse>(body);

                    return countResponce.Count;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return 0;
            }

            return 0;
        }

        /// <summary>
        /// Returns all orders parsed from a top-level JSON array. There is no try/catch, so a
        /// network error or an object-shaped reply throws to the caller.
        /// </summary>
        public static async Task<List<Order>> GetAllOrders(string merchantId, string accessId)
        {
            var httpClient = GetHttpClient(merchantId, accessId);


            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                   SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            var getEndPoint = MidUrlString + "orders.json";

            var response = httpClient.GetAsync(getEndPoint).Result;

            if (response != null)
            {
                var body = await response.Content.ReadAsStringAsync();
                // An object-shaped body makes DeserializeObject throw here instead of returning
                // null.
                var orders = JsonConvert.DeserializeObject<List<Order>>(body);
                return orders;
            }

            return null;
        }

        /// <summary>
        /// Returns orders whose ids come after lastOrderId through the since_id parameter; like
        /// GetAllOrders, it has no exception handling.
        /// </summary>
        public static async Task<List<Order>> GetOrdersAfterId(string merchantId, string accessId, long lastOrderId)
        {
            var httpClient = GetHttpClient(merchantId, accessId);


            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                   SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            // Example: lastOrderId 0 builds "orders.json?since_id=0".
            var getEndPoint = $"{MidUrlString}orders.json?since_id={lastOrderId}";

            var response = httpClient.GetAsync(getEndPoint).Result;

            if (response != null)
            {
                var body = await response.Content.ReadAsStringAsync();
                var orders = JsonConvert.DeserializeObject<List<Order>>(body);

                return orders;
            }

            return null;
        }
        /// <summary>
        /// Fetches one order through a caller-supplied client and parses the body as a bare Order,
        /// not through a wrapper; exceptions propagate.
        /// </summary>
        public static async Task<Order> GetOrderById(HttpClient httpClient, long orderId)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                   SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            var getEndPoint = $"{MidUrlString}orders/{orderId}.json";

            var response = httpClient.GetAsync(getEndPoint).Result;

            if (response != null)
            {
                var body = await response.Content.ReadAsStringAsync();
                var orders = JsonConvert.DeserializeObject<Order>(body);

                return orders;
            }

            return null;
        }
        #endregion

        #region Customer Methods

        /// <summary>
        /// Fetches a customer through CustomerResponse and logs any exception; after logging it
        /// falls through to return null.
        /// </summary>
        public static async Task<Customer> GetCustomerById(HttpClient httpClient, long customerId, ILoggingService loggingService, string loggingLevel)
        {
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var getEndPoint = $"{MidUrlString}customers/{customerId}.json";

                var response = httpClient.GetAsync(getEndPoint).Result;

                if (response != null)
                {
                    var body = await response.Content.ReadAsStringAsync();
                    var customers = JsonConvert.DeserializeObject<CustomerResponse>(body);

                    return customers.Customer;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Same request as the logging overload, but any exception, including a null
        /// deserialization result, is swallowed and turned into null without a log entry.
        /// </summary>
        public static async Task<Customer> GetCustomerById(HttpClient httpClient, long customerId)
        {
            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var getEndPoint = $"{MidUrlString}customers/{customerId}.json";

                var response = httpClient.GetAsync(getEndPoint).Result;

                if (response != null)
                {
                    var body = await response.Content.ReadAsStringAsync();
                    var customers = JsonConvert.DeserializeObject<CustomerResponse>(body);

                    return customers.Customer;
                }
            }
            catch
            {
                // The bare catch discards the exception, so callers cannot tell a network error
                // from a missing customer.
                return null;
            }
            return null;
        }
        #endregion

        #region Transactions Method

        /// <summary>
        /// Reads orders/{orderId}/transactions.json for an order and returns one Transaction;
        /// exceptions propagate to the caller.
        /// </summary>
        public static async Task<Transaction> GetTransactionById(HttpClient httpClient, long orderId)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                   SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

            var getEndPoint = $"{MidUrlString}orders/{orderId}/transactions.json";

            var response = httpClient.GetAsync(getEndPoint).Result;

            if (response != null)
            {
                var body = await response.Content.ReadAsStringAsync();
                // The body is deserialized as a single Transaction object, so a top-level array
                // reply makes Json.NET throw here.
                var transactions = JsonConvert.DeserializeObject<Transaction>(body);

                return transactions;
            }

            return null;
        }

        #endregion

        #region Images Methods

        /// <summary>
        /// Adds an image to a product through a fresh client. Unlike the HttpClient overload, it
        /// does not reset image.Id, and it reads the reply through ResponseImage; any exception
        /// gives null after logging.
        /// </summary>
        public static async Task<Image> CreateImage(string merchandName, string accessId, long productId, Image image, ILoggingService loggingService, string loggingLevel)
        {
            if (image == null)
            {
                loggingService.LogInfo("CreateImage(Image image) image was null", loggingLevel);
                return null;
            }

            try
            {
                var httpClient = GetHttpClient(merchandName, accessId);

                var imageWrapper = new CreateImageWrapper(image);
                var jsonBody = JsonConvert.SerializeObject(imageWrapper);
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                var postEndPoint = $"{MidUrlString}products/{productId}/images.json";
                var response = await httpClient.PostAsync(postEndPoint, stringContent);

                if (response != null)
                {
                    var body = response.Content.ReadAsStringAsync().Result;
                    // No status check: an error body deserializes into a ResponseImage whose Image
                    // is probably null, and the null-conditional covers a body that deserializes
                    // to null.
                    var resultingImage = JsonConvert.DeserializeObject<ResponseImage>(body);

                    return resultingImage?.Image;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }

            return null;
        }

        /// <summary>
        /// Updates an image by PUT to images/{imageId}.json, using the imageId argument rather than
        /// image.Id, and returns the image parsed through ResponseImage.
        /// </summary>
        public static async Task<Image> UpdateImage(string merchandName, string accessId, long imageId, Image image, ILoggingService loggingService, string loggingLevel)
        {
            if (image == null)
            {
                loggingService.LogInfo("UpdateImage(Image image) image was null", loggingLevel);
                return null;
            }

            try
            {
                var httpClient = GetHttpClient(merchandName, accessId);

                // The update reuses CreateImageWrapper, so the PUT body has the same shape as the
                // create request.
                var imageWrapper = new CreateImageWrapper(image);
                var jsonBody = JsonConvert.SerializeObject(imageWrapper);
                var stringContent = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls |
                                                       SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;

                // This path has no product segment, unlike the HttpClient overload of UpdateImage,
                // which addresses products/{productId}/images/{id}.json.
                var putEndPoint = $"{MidUrlString}images/{imageId}.json";
                var response = await httpClient.PutAsync(putEndPoint, stringContent);

                if (response != null)
                {
                    var body = response.Content.ReadAsStringAsync().Result;
                    var resultingImage = JsonConvert.DeserializeObject<ResponseImage>(body);

                    return resultingImage?.Image;
                }
            }
            catch (Exception ex)
            {
                loggingService.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }

            return null;
        }
        #endregion
        #endregion
    }
}
