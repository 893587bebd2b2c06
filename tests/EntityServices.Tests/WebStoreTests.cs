/*
 * Runs the Api2Cart, ZendeVo and Retail Orbit client code end to end against local servers that
 * each test creates, and checks both what the clients return and what the server ends up holding.
 * Each test opens its server in a using block. It then writes that server's address into the
 * static EntityDevSettings.Default before any client call, because the clients take their base
 * URLs from there. Next it seeds the server with products, orders, locations or clients through
 * the server's own methods, and drives the client code against that data. Tests that change the
 * culture restore it in a finally block, so a failing assertion cannot leave the comma culture in
 * place for the tests that follow.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using EntityServices.Api2Cart;
using EntityServices.Api2Cart_v1_1;
using EntityServices.Api2Cart_v1_1.Models;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using Newtonsoft.Json.Linq;
using RT2_5.Models;
using RT2_5.Models.Api2Cart_v1_1.RequestJson;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT2_5.Models.Unmapped.RetailOrbitEntry;
using Xunit;
using Zv = EntityServices.ZendeVoModels;
using ZvProduct = EntityServices.ZendeVoModels.Product;
using ZvVariant = EntityServices.ZendeVoModels.Variant;

namespace EntityServices.Tests
{
    // The web-store clients (Api2Cart, ZendeVo, Retail Orbit) against their local
    // stand-in servers on 127.0.0.1, started here; the base URLs go through EntityDevSettings.
    public class WebStoreTests
    {

        /// <summary>
        /// One logger is handed to every client call in a test; xUnit builds a new class instance
        /// for each test, so each test gets a fresh logger.
        /// </summary>
        private readonly TestLogger _log = new TestLogger();

        // Find a product by SKU, pull the orders and the catalogue, push a quantity.
        [Fact]
        public void Api2CartFindsPullsAndPushesQuantity()
        {
            // The server takes the same store key and API key that the connectors and the provider
            // below pass. It is disposed when the using block ends.
            using (var server = new Api2CartServer.Api2CartServer("store-1", "api-1"))
            {
                // Both API versions point at this server because the v1.0 connector and the v1.1
                // credentials screen used later read different settings.
                EntityDevSettings.Default.Api2Cart_BaseUrl_v1_0 = server.BaseUrl_v1_0;
                EntityDevSettings.Default.Api2Cart_BaseUrl_v1_1 = server.BaseUrl_v1_1;
                var api = new a2cSimpleConnector("store-1", "api-1", "json");
                var shirt = new a2cProductUpdate { name = "Shirt", model = "SH-1", description = "Cotton", price = 20m };
                // Four socks go in before the shirt, so the catalogue holds five products. At 4 to
                // a cursor page the shirt is the fifth product and falls on page two, which the
                // cursor assertion below relies on.
                for (int i = 0; i < 4; i++) a2cProduct.add(api, new a2cProductUpdate { name = "Sock " + i, model = "SO-" + i, price = 3m }, _log, "");
                string shirtId = a2cProduct.add(api, shirt, _log, "");
                // Building the update from shirtId ties the new variant to the shirt; the Size
                // attribute with value L is what ExtractProductOptionValues reads back further
                // down.
                var large = new a2cProductUpdate(shirtId) { model = "SH-1-L", attributes = new List<a2cAttribute> { new a2cAttribute { type = "Size", value = "L", price = "0" } } };
                string variantId = a2cProductVariant.add(api, large, _log, "");
                Assert.False(string.IsNullOrEmpty(variantId));
                // One line of 2 shirts at 20 gives the order total 2 × 20 = 40 asserted below; the
                // line names the variant, so order_products carries its variant_id.
                server.AddOrder(new Api2CartServer.A2cOrder { Email = "ann@example.com", Lines = { new Api2CartServer.A2cOrderLine { ProductId = shirtId, VariantId = variantId, Price = 20m, Quantity = 2 } } });

                // AccessId and MerchantId carry the store key and API key; the WooCommerce cart
                // type is expected back as apiStoreName on the found product.
                var provider = new WebStoreProviderViewModel { AccessId = "store-1", MerchantId = "api-1", CartType = "WooCommerce", Selected = true };
                var pm = new PersistenceManager();
                var webProduct = pm.CreateEntity<Api2Cart_Product>();
                // FindProduct searches by WebSku, so SH-1 must match the shirt only and none of
                // the SO- sock models.
                webProduct.WebSku = "SH-1";
                var found = a2cInterface.FindProduct(provider, webProduct, _log, "");
                Assert.Equal(new[] { shirtId }, found.Select(p => p.id));
                Assert.Equal("WooCommerce", found[0].apiStoreName);
                Assert.Equal(("Shirt", "SH-1", 20m), (found[0].name, found[0].u_sku, found[0].price));
                Assert.Equal(variantId, found[0].product_variants.Single().product_variant.Single().id);
                Assert.Equal("L", a2cProduct.ExtractProductOptionValues(found[0], "Size").Single().value);

                // The window starts one hour back, which covers the order just added; the call
                // also moves provider.LastRun, which is checked after the order asserts.
                var orders = a2cInterface.getNewOrders(pm, provider, DateTime.Now.AddHours(-1), _log, "");
                var order = Assert.Single(orders.OrderList);
                Assert.Equal("store-1", order.store_Key);
                Assert.False(string.IsNullOrEmpty(order.id));
                Assert.Equal(("ann@example.com", 40m), (order.customer.email, order.totals.total));
                Assert.Equal((variantId, 2m), (order.order_products.Single().variant_id, order.order_products[0].quantity));
                // The watermark moves to the order's modified_at.
                Assert.True(provider.LastRun > DateTime.Now.AddMinutes(-5));
                // Offset paging returns all five products: the four socks and the shirt.
                Assert.Equal(5, a2cInterface.getProductList(pm, provider, _log, "").Count);
                // By cursor, 4 a page: the shirt on the second page keeps its variant.
                Assert.Equal(variantId, a2cInterface.getProductList_cursor(pm, provider, _log, "").Single(p => p.id == shirtId).product_variants.Single().product_variant.Single().id);
                // v1.1: the credentials screen pages the catalogue and the orders by cursor.
                var cred = new a2cCredViewModel { StoreKey = "store-1", ApiKey = "api-1", CartType = "Shopify" };
                // Initialize must come before GetPage. GetPage returns true while pages remain, so
                // the empty loop drains the cursor, and progress reads 100 only after the last
                // page.
                cred.PullProducts_Initialize(_log, "");
                while (cred.PullProducts_GetPage(_log, "")) { }
                Assert.Equal(5, cred.PullProducts_Results.Count);
                Assert.Equal(100m, cred.PullProducts_Progress);
                // ExtractProductVMs turns the raw results into view models whose WebId and
                // Variants carry the store's ids.
                var shirtVm = a2cUtilities.ExtractProductVMs(cred.PullProducts_Results).Single(p => p.WebId == shirtId);
                Assert.Equal(variantId, shirtVm.Variants.Single().WebId);
                // Orders follow the same initialize-then-drain pattern, without logger arguments.
                cred.PullOrders_Initialize();
                while (cred.PullOrders_GetPage()) { }
                Assert.Equal(variantId, cred.PullOrders_Orders.Single().order_products.Single().variant_id);

                var row = pm.CreateEntity<viewWebQtyPushRequest_Api2Cart>();
                // The push row maps local product 7 to the store's product and variant ids, and
                // CompanyQty 12 is the quantity sent for that variant.
                row.ProductId = 7; row.WebProductId = shirtId; row.WebVariantId = variantId;
                var request = new viewWebQtyPushRequest_Api2CartViewModel(row) { CompanyQty = 12 };
                var pushed = a2cInterface.UpdateItemQty(provider, new List<viewWebQtyPushRequest_Api2CartViewModel> { request }, _log, "");
                Assert.Equal(1, pushed.Count_Success);
                // Reading the server's variant record shows the push reached the store, not only
                // that the client counted a success.
                Assert.Equal(12m, server.FindVariantById(variantId).Quantity);
            }
        }

        // v1.1: add a variant and batch its quantity, list an order's shipments, list orders.
        [Fact]
        public void Api2CartV11AddsVariantShipsAndListsOrders()
        {
            using (var server = new Api2CartServer.Api2CartServer("store-1", "api-1"))
            {
                EntityDevSettings.Default.Api2Cart_BaseUrl_v1_0 = server.BaseUrl_v1_0;
                EntityDevSettings.Default.Api2Cart_BaseUrl_v1_1 = server.BaseUrl_v1_1;
                // The product is created through the v1.0 connector, and the v1.1 connector then
                // adds a variant to it, so both base URLs must point at this server.
                string shirtId = a2cProduct.add(new a2cSimpleConnector("store-1", "api-1", "json"), new a2cProductUpdate { name = "Shirt", model = "SH-1", price = 20m }, _log, "");
                var api = new a2cSimpleConnector_v1_1("store-1", "api-1", "json");
                // add takes a list and returns the new variant ids. Assert.Single checks that
                // there is exactly one and unwraps it.
                var ids = a2cProductVariant_v1_1.add(api, new List<variantAdd> { new variantAdd { product_id = shirtId, model = "SH-1-M", sku = "SH-1-M", quantity = 3 } }, _log, "");
                string variantId = Assert.Single(ids);
                Assert.Equal(("SH-1-M", 3m), (server.FindVariantById(variantId).Sku, server.FindVariantById(variantId).Quantity));
                // The batch update sets the quantity from 3 to 8 by variant id; the server record
                // is read again to confirm it.
                a2cProductVariant_v1_1.update_batch(api, new List<variantUpdate> { new variantUpdate { id = variantId, quantity = 8 } }, _log, "");
                Assert.Equal(8m, server.FindVariantById(variantId).Quantity);

                // AddOrder returns the placed order. Its OrderId is used for the shipment calls,
                // and its Id is compared with the listed order's id.
                var placed = server.AddOrder(new Api2CartServer.A2cOrder { Email = "ann@example.com", Lines = { new Api2CartServer.A2cOrderLine { ProductId = shirtId, VariantId = variantId, Price = 20m, Quantity = 1 } } });
                // The shipment is added through the v1.0 connector and then listed through the
                // v1.1 one, so both must reach the same order.
                Assert.StartsWith("shipment_id", a2cOrder.shipment_add(new a2cSimpleConnector("store-1", "api-1", "json"), placed.OrderId, "ups", "1Z9", _log, ""));
                var provider = new WebStoreProviderViewModel { AccessId = "store-1", MerchantId = "api-1", CartType = "Shopify", Selected = true };
                // Shipment_List takes the v1.1 connector, an empty string and the order id; the
                // one shipment carries the ups provider and tracking number 1Z9 sent above.
                var shipment = Assert.Single(a2cOrder_v1_1.Shipment_List(api, "", placed.OrderId, provider, _log, ""));
                Assert.Equal(("ups", "1Z9"), (shipment.shipment_provider, shipment.tracking_numbers.Single().tracking_number));
                // The order list asks the v1.0 address; its dates read the same as v1.1's.
                var listed = a2cOrder_v1_1.list_json(api, 10, "2000-01-01 00:00:00", provider, _log, "");
                var order = Assert.Single(listed.OrderList);
                Assert.Equal((placed.Id, "store-1"), (order.id, order.store_Key));
                // A non-null WebModifiedAt shows that the view model parses the modified date in
                // the listed order.
                Assert.NotNull(new a2cOrderViewModel(order).WebModifiedAt);
            }
        }

        // A price is sent with a decimal point also where the culture writes a comma.
        [Fact]
        public void Api2CartProductAddSendsThePriceWithADecimalPointUnderACommaCulture()
        {
            using (var server = new Api2CartServer.Api2CartServer("store-1", "api-1"))
            {
                EntityDevSettings.Default.Api2Cart_BaseUrl_v1_0 = server.BaseUrl_v1_0;
                // The thread culture is saved and restored in finally, so de-DE is undone even if
                // add throws. Under de-DE, 19.99 formatted with the current culture would read
                // 19,99.
                var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                string id;
                try { id = a2cProduct.add(new a2cSimpleConnector("store-1", "api-1", "json"), new a2cProductUpdate { name = "Shirt", model = "SH-1", price = 19.99m }, _log, ""); }
                finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
                // The server's stored price is read back, so 19.99 here shows that a decimal point
                // was sent despite the comma culture.
                Assert.Equal(19.99m, server.FindProductById(id).Price);
            }
        }

        // A provider whose cart type is not set lists its products by offset paging.
        [Fact]
        public void Api2CartProductListOfAProviderWithoutCartTypeIsRead()
        {
            using (var server = new Api2CartServer.Api2CartServer("store-1", "api-1"))
            {
                EntityDevSettings.Default.Api2Cart_BaseUrl_v1_0 = server.BaseUrl_v1_0;
                a2cProduct.add(new a2cSimpleConnector("store-1", "api-1", "json"), new a2cProductUpdate { name = "Shirt", model = "SH-1", price = 20m }, _log, "");
                // CartType is left unset; the list must still come back, here as the single
                // product SH-1.
                var provider = new WebStoreProviderViewModel { AccessId = "store-1", MerchantId = "api-1", Selected = true };
                Assert.Equal("SH-1", Assert.Single(a2cInterface.getProductList(new PersistenceManager(), provider, _log, "")).u_sku);
            }
        }

        // A product's attributes listed by cursor come back from every page, not only the first.
        [Fact]
        public void Api2CartAttributeListByCursorReadsEveryPage()
        {
            using (var server = new Api2CartServer.Api2CartServer("store-1", "api-1"))
            {
                EntityDevSettings.Default.Api2Cart_BaseUrl_v1_0 = server.BaseUrl_v1_0;
                var api = new a2cSimpleConnector("store-1", "api-1", "json");
                string id = a2cProduct.add(api, new a2cProductUpdate { name = "Shirt", model = "SH-1", price = 20m }, _log, "");
                // Attributes are written straight into the server's product under its Sync lock,
                // so the server cannot read the dictionary while it is being filled.
                lock (server.Sync) for (int i = 0; i < 12; i++) server.FindProductById(id).Attributes["Attr" + i] = "V" + i;
                var attrs = a2cAttribute.list_json(api, new a2cProductUpdate(id), "", "store-1", _log, "");
                // All twelve names must come back in order, Attr0 to Attr11, so every page has to
                // be read and appended in sequence.
                Assert.Equal(Enumerable.Range(0, 12).Select(i => "Attr" + i), attrs.Select(a => a.name));
            }
        }

        // Create a product, set its stock at a location, pull a placed order into entities.
        [Fact]
        public void ZendeVoCreatesProductSetsStockAndPullsOrder()
        {
            // The shop name and token given to the server are the ones every ZendeVoApiUtility
            // call in this test repeats.
            using (var server = new ZendeVoServer.ZendeVoServer("shop", "token-1"))
            {
                EntityDevSettings.Default.ZendeVo_ApiBaseUrl = server.BaseUrl;
                var location = server.AddLocation("Main");
                // .Result blocks on the task. The one empty variant lets the store assign the
                // variant id and inventory item id that are read below.
                var created = ZendeVoApiUtility.CreateProduct("shop", "token-1", new ZvProduct { Title = "Mug", Vendor = "Acme", Variants = new List<ZvVariant> { new ZvVariant() } }, _log, "").Result;
                Assert.True(created.Id > 0);
                long variantId = created.Variants.Single().Id;
                // The inventory item id is the one the store gave the variant.
                string itemId = created.Variants.Single().InventoryItemId.ToString();
                Assert.Equal((string)server.Products.Single()["variants"][0]["inventory_item_id"], itemId);
                // The location id comes from the JObject AddLocation returned. The quantity is
                // sent as the string 9, and the server's variant then shows inventory_quantity 9.
                var level = ZendeVoApiUtility.UpdateInventoryLevel("shop", "token-1", (string)location["id"], itemId, "9", _log, "").Result;
                Assert.True(level.Success);
                Assert.Equal(9, (int)server.Products.Single()["variants"][0]["inventory_quantity"]);

                // One line of 2 mugs at 4.50 plus 1.00 tax gives 2 × 4.50 + 1.00 = 10.00, the
                // order total asserted below.
                server.AddOrder(JObject.FromObject(new { email = "bo@example.com", total_tax = "1.00", line_items = new[] { new { variant_id = variantId, price = "4.50", quantity = 2, title = "Mug" } } }));
                // Orders after id 0 take in the one order just added.
                var orders = ZendeVoApiUtility.GetOrdersAfterId("shop", "token-1", 0).Result;
                var pm = new PersistenceManager();
                // BuildOctopusOrder maps the store order into a container holding an order entity
                // and its items. OctopusId carries the store's order id, and OctopusProductId
                // carries the store's product id.
                var container = ZendeVoModelAdapter.BuildOctopusOrder(pm, 3, orders.Single(), _log, "");
                Assert.Equal(orders[0].Id, container.Order.OctopusId);
                Assert.Equal(10.00m, container.Order.TotalPrice);
                Assert.Equal(created.Id, container.OrderItems.Single().OctopusProductId);
                Assert.Equal(2m, container.OrderItems[0].Quantity);
            }
        }

        // An order's amounts read the same where comma is the decimal separator; a line
        // without an origin location is kept with the order.
        [Fact]
        public void ZendeVoOrderAmountsReadTheSameUnderACommaCulture()
        {
            var culture = System.Globalization.CultureInfo.CurrentCulture;
            // Setting CultureInfo.CurrentCulture changes the current thread's culture; the saved
            // value goes back in finally.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                // The order is built in memory, so no server is needed. Its amounts are strings,
                // and under de-DE the point is a group separator, so a culture-bound parse would
                // turn 12.50 into 1250.
                var container = ZendeVoModelAdapter.BuildOctopusOrder(new PersistenceManager(), 3, new Zv.Order { Id = 1, TotalPrice = "12.50", LineItems = new List<Zv.LineItem> { new Zv.LineItem { Id = 2, Price = "4.50" } } }, _log, "");
                Assert.Equal(12.50m, container.Order.TotalPrice);
                // The line has no origin location set, and Assert.Single shows it is still kept
                // with the order.
                Assert.Equal(4.50m, Assert.Single(container.OrderItems).Price);
            }
            finally { System.Globalization.CultureInfo.CurrentCulture = culture; }
        }

        // The shop's records read back with their fields; an image, a collection and a collect
        // are created, and a variant is updated; a title and a SKU with & or # are found.
        [Fact]
        public async Task ZendeVoReadsShopRecordsAndCreatesImageAndCollection()
        {
            using (var server = new ZendeVoServer.ZendeVoServer("shop", "token-1"))
            {
                EntityDevSettings.Default.ZendeVo_ApiBaseUrl = server.BaseUrl;
                // The HttpClient carries the shop and token, and the Get*ById and GetLocationCount
                // calls take it in place of those two strings.
                var client = ZendeVoApiUtility.GetHttpClient("shop", "token-1");
                Assert.Equal("shop", ZendeVoApiUtility.GetShop("shop", "token-1", _log, "").Name);
                long locationId = (long)server.AddLocation("Main")["id"];
                var location = await ZendeVoApiUtility.GetLocationById(client, locationId, _log, "");
                Assert.Equal((locationId, "Main", true), (location.Id, location.Name, location.Active));
                Assert.Equal(1, await ZendeVoApiUtility.GetLocationCount(client, _log, ""));
                // AddCustomer returns the stored customer with the id the server assigned; the
                // same holds for the order below.
                long customerId = (long)server.AddCustomer(new JObject { ["email"] = "bo@example.com", ["first_name"] = "Bo" })["id"];
                var customer = await ZendeVoApiUtility.GetCustomerById(client, customerId, _log, "");
                Assert.Equal((customerId, "bo@example.com", "Bo"), (customer.Id, customer.Email, customer.FirstName));
                long orderId = (long)server.AddOrder(new JObject { ["line_items"] = new JArray() })["id"];
                server.AddTransaction(orderId, new JObject { ["kind"] = "sale", ["status"] = "success", ["amount"] = "9.00" });
                // The transaction is attached to the order, and is looked up with that order id,
                // which it also carries as OrderId.
                var transaction = await ZendeVoApiUtility.GetTransactionById(client, orderId);
                Assert.Equal((orderId, "sale", "9.00"), (transaction.OrderId, transaction.Kind, transaction.Amount));

                var product = await ZendeVoApiUtility.CreateProduct("shop", "token-1", new ZvProduct { Title = "Mug", Variants = new List<ZvVariant> { new ZvVariant { Sku = "MUG-1", Price = "4.50" } } }, _log, "");
                // Attachment carries the image bytes in Base64; the server answers with a new
                // image id under the product.
                var image = await ZendeVoApiUtility.CreateImage("shop", "token-1", product.Id, new Zv.Image { Attachment = Convert.ToBase64String(new byte[] { 1, 2, 3 }) }, _log, "");
                Assert.Equal(product.Id, image.ProductId);
                Assert.True(image.Id > 0);
                // A query string breaks on & (a new parameter) and # (the start of a fragment).
                // Finding the title and the SKU below shows both are escaped.
                var salt = await ZendeVoApiUtility.CreateProduct("shop", "token-1", new ZvProduct { Title = "Salt & Pepper", Variants = new List<ZvVariant> { new ZvVariant { Sku = "SP#2" } } }, _log, "");
                Assert.Equal(salt.Id, (await ZendeVoApiUtility.GetProductByTitle(client, "Salt & Pepper", _log, ""))?.Id);
                Assert.Equal(salt.Variants.Single().Id, (await ZendeVoApiUtility.GetVariantBySkuExtended("shop", "token-1", salt.Id, "SP#2", _log, ""))?.Id);
                var collection = await ZendeVoApiUtility.CreateCustomCollection("shop", "token-1", new Zv.CustomCollection { Title = "Mugs" }, _log, "");
                Assert.Equal("Mugs", collection.Title);
                // This count call is synchronous and sees the single collection just created.
                Assert.Equal(1, ZendeVoApiUtility.GetCustomCollectionsCount("shop", "token-1", _log, ""));
                var collect = await ZendeVoApiUtility.CreateCollect("shop", "token-1", new Zv.Collect { ProductId = product.Id, CollectionId = collection.Id }, _log, "");
                Assert.True(collect.Id > 0);
                Assert.Equal(collection.Id, (long)server.Collects.Single()["collection_id"]);
                // Only Id and Price are sent; SKU MUG-1 coming back shows the update leaves fields
                // that were not sent unchanged.
                var updated = await ZendeVoApiUtility.UpdateVariant("shop", "token-1", new Zv.UpdateVariant { Id = product.Variants.Single().Id, Price = "5.00" }, _log, "");
                Assert.Equal(("MUG-1", "5.00"), (updated.Variant.Sku, updated.Variant.Price));
                // A product update answered with the one product object reads that product.
                var single = new System.Net.Http.HttpClient(new OneAnswer("{\"product\":{\"id\":5,\"title\":\"Big Mug\"}}")) { BaseAddress = new Uri(server.BaseUrl) };
                Assert.Equal("Big Mug", (await ZendeVoApiUtility.UpdateProductTitle(single, new ZvProduct { Id = 5, Title = "Big Mug" }, _log, ""))?.Title);
            }
        }

        /// <summary>
        /// Answers every request with 200 OK and the same fixed body, whatever the method or path,
        /// so one client call can be fed a chosen reply.
        /// </summary>
        private sealed class OneAnswer : System.Net.Http.HttpMessageHandler
        {
            private readonly string _body;
            public OneAnswer(string body) { _body = body; }
            protected override Task<System.Net.Http.HttpResponseMessage> SendAsync(System.Net.Http.HttpRequestMessage request, System.Threading.CancellationToken token) =>
                Task.FromResult(new System.Net.Http.HttpResponseMessage(System.Net.HttpStatusCode.OK) { Content = new System.Net.Http.StringContent(_body) });
        }

        // The data dump is written from the entries and uploaded; the service keeps it.
        [Fact]
        public void RetailOrbitWritesDumpAndUploadsIt()
        {
            using (var server = new RetailOrbitServer.RetailOrbitServer())
            {
                // Client C1 is registered with key guid-1. Uploads with that pair succeed, and the
                // same upload with the key "wrong" is rejected.
                server.Clients["C1"] = "guid-1";
                EntityDevSettings.Default.RetailOrbit_UploadUrl_Sandbox = server.UploadUrl;
                var pm = new PersistenceManager();
                // Each entity is added to the data source so that the dump's reads through pm find
                // it: company 5, class code 10, and store S1 of company 5.
                var setting = pm.CreateEntity<RetailOrbitSetting>(); setting.CompanyCode = 5; pm.AddToDataSource(setting);
                var cls = pm.CreateEntity<RetailOrbitClass>(); cls.Id = 1; cls.ClassCode = "10"; cls.ClassName = "Shoes"; pm.AddToDataSource(cls);
                var store = pm.CreateEntity<InvGroup>(); store.InvGroupId = 1; store.CompanyCode = 5; store.StoreNumber = "S1"; store.DisplayName = "Main"; pm.AddToDataSource(store);
                // The second entry has no location code, and the uploaded text below holds only
                // the S1 line, so that entry is left out of the dump.
                var data = new List<RetailOrbitEntry>
                {
                    new RetailOrbitEntry { LocationCode = "S1", ClassCode = "10", YearMonth = "202612", Sales = 150.5m, InventoryOnHand = 40 },
                    new RetailOrbitEntry { LocationCode = null, ClassCode = "10", YearMonth = "202612", Sales = 1 },
                };
                // A Guid in "N" format (32 hex digits, no hyphens) makes the temp file name unique
                // per run; finally deletes it.
                string file = Path.Combine(Path.GetTempPath(), "ro_dump_" + Guid.NewGuid().ToString("N") + ".csv");
                var info = new ExCoreInfo();
                try
                {
                    // Company code 5 matches the setting and the store, so the S1 entry resolves
                    // to a row.
                    Assert.True(RetailOrbitUtility.CreateRetailOrbitDataDump(pm, file, 5, data, QueryStrategy.Normal, _log, info));
                    string reply = RetailOrbitUtility.UploadClassFile(file, "C1", "guid-1", _log, info);
                    Assert.Contains("\"success\":true", reply);
                    var upload = server.Uploads.Single();
                    Assert.Equal(Path.GetFileName(file), upload.FileName);
                    // The row has 15 fields. Fields 1 to 3 are location S1, class 10 and month
                    // 202612; inventory on hand 40 is the sixth, sales 150.5 is the eleventh, and
                    // the rest are 0.
                    Assert.Equal("S1,10,202612,0,0,40,0,0,0,0,150.5,0,0,0,0", upload.Text.Trim());
                    // The same file sent with the key "wrong" is answered with success false.
                    Assert.Contains("\"success\":false", RetailOrbitUtility.UploadClassFile(file, "C1", "wrong", _log, info));
                }
                finally { File.Delete(file); }
            }
        }
    }
}
