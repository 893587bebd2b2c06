using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EntityServices.Api2Cart;
using EntityServices.Api2Cart_v1_1.Models;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using Newtonsoft.Json.Linq;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using RT2_5.Models.Unmapped.RetailOrbitEntry;
using Xunit;
using ZvProduct = EntityServices.ZendeVoModels.Product;
using ZvVariant = EntityServices.ZendeVoModels.Variant;

namespace EntityServices.Tests
{
    // The web-store clients (J32 Api2Cart, J36 ZendeVo, J37 Retail Orbit) against their local
    // stand-in servers on 127.0.0.1, started here; the base URLs go through EntityDevSettings.
    public class WebStoreTests
    {

        private readonly TestLogger _log = new TestLogger();

        // J32: find a product by SKU, pull the orders and the catalogue, push a quantity.
        [Fact]
        public void Api2CartFindsPullsAndPushesQuantity()
        {
            using (var server = new Api2CartServer.Api2CartServer("store-1", "api-1"))
            {
                EntityDevSettings.Default.Api2Cart_BaseUrl_v1_0 = server.BaseUrl_v1_0;
                EntityDevSettings.Default.Api2Cart_BaseUrl_v1_1 = server.BaseUrl_v1_1;
                var api = new a2cSimpleConnector("store-1", "api-1", "json");
                var shirt = new a2cProductUpdate { name = "Shirt", model = "SH-1", description = "Cotton", price = 20m };
                string shirtId = a2cProduct.add(api, shirt, _log, "");
                for (int i = 0; i < 4; i++) a2cProduct.add(api, new a2cProductUpdate { name = "Sock " + i, model = "SO-" + i, price = 3m }, _log, "");
                var large = new a2cProductUpdate(shirtId) { model = "SH-1-L", attributes = new List<a2cAttribute> { new a2cAttribute { type = "Size", value = "L", price = "0" } } };
                string variantId = a2cProductVariant.add(api, large, _log, "");
                Assert.False(string.IsNullOrEmpty(variantId));
                server.AddOrder(new Api2CartServer.A2cOrder { Email = "ann@example.com", Lines = { new Api2CartServer.A2cOrderLine { ProductId = shirtId, VariantId = variantId, Price = 20m, Quantity = 2 } } });

                var provider = new WebStoreProviderViewModel { AccessId = "store-1", MerchantId = "api-1", CartType = "WooCommerce", Selected = true };
                var pm = new PersistenceManager();
                var webProduct = pm.CreateEntity<Api2Cart_Product>();
                webProduct.WebSku = "SH-1";
                var found = a2cInterface.FindProduct(provider, webProduct, _log, "");
                Assert.Equal(new[] { shirtId }, found.Select(p => p.id));
                Assert.Equal("WooCommerce", found[0].apiStoreName);

                var orders = a2cInterface.getNewOrders(pm, provider, DateTime.Now.AddHours(-1), _log, "");
                Assert.Single(orders.OrderList);
                Assert.Equal("store-1", orders.OrderList[0].store_Key);
                Assert.Equal(5, a2cInterface.getProductList(pm, provider, _log, "").Count);
                // v1.1: the credentials screen pages the catalogue and the orders by cursor.
                var cred = new a2cCredViewModel { StoreKey = "store-1", ApiKey = "api-1", CartType = "Shopify" };
                cred.PullProducts_Initialize(_log, "");
                while (cred.PullProducts_GetPage(_log, "")) { }
                Assert.Equal(5, cred.PullProducts_Results.Count);
                Assert.Equal(100m, cred.PullProducts_Progress);
                cred.PullOrders_Initialize();
                while (cred.PullOrders_GetPage()) { }
                Assert.Equal(variantId, cred.PullOrders_Orders.Single().order_products.Single().variant_id);

                var row = pm.CreateEntity<viewWebQtyPushRequest_Api2Cart>();
                row.ProductId = 7; row.WebProductId = shirtId; row.WebVariantId = variantId;
                var request = new viewWebQtyPushRequest_Api2CartViewModel(row) { CompanyQty = 12 };
                var pushed = a2cInterface.UpdateItemQty(provider, new List<viewWebQtyPushRequest_Api2CartViewModel> { request }, _log, "");
                Assert.Equal(1, pushed.Count_Success);
                Assert.Equal(12m, server.FindVariantById(variantId).Quantity);
            }
        }

        // J36: create a product, set its stock at a location, pull a placed order into entities.
        [Fact]
        public void ZendeVoCreatesProductSetsStockAndPullsOrder()
        {
            using (var server = new ZendeVoServer.ZendeVoServer("shop", "token-1"))
            {
                EntityDevSettings.Default.ZendeVo_ApiBaseUrl = server.BaseUrl;
                var location = server.AddLocation("Main");
                var created = ZendeVoApiUtility.CreateProduct("shop", "token-1", new ZvProduct { Title = "Mug", Vendor = "Acme", Variants = new List<ZvVariant> { new ZvVariant() } }, _log, "").Result;
                Assert.True(created.Id > 0);
                long variantId = created.Variants.Single().Id;
                // The inventory item id is the one the store gave the variant.
                string itemId = (string)server.Products.Single()["variants"][0]["inventory_item_id"];
                var level = ZendeVoApiUtility.UpdateInventoryLevel("shop", "token-1", (string)location["id"], itemId, "9", _log, "").Result;
                Assert.True(level.Success);
                Assert.Equal(9, (int)server.Products.Single()["variants"][0]["inventory_quantity"]);

                server.AddOrder(JObject.FromObject(new { email = "bo@example.com", total_tax = "1.00", line_items = new[] { new { variant_id = variantId, price = "4.50", quantity = 2, title = "Mug" } } }));
                var orders = ZendeVoApiUtility.GetOrdersAfterId("shop", "token-1", 0).Result;
                var pm = new PersistenceManager();
                var container = ZendeVoModelAdapter.BuildOctopusOrder(pm, 3, orders.Single(), _log, "");
                Assert.Equal(orders[0].Id, container.Order.OctopusId);
                Assert.Equal(10.00m, container.Order.TotalPrice);
                Assert.Equal(created.Id, container.OrderItems.Single().OctopusProductId);
                Assert.Equal(2m, container.OrderItems[0].Quantity);
            }
        }

        // J37: the data dump is written from the entries and uploaded; the service keeps it.
        [Fact]
        public void RetailOrbitWritesDumpAndUploadsIt()
        {
            using (var server = new RetailOrbitServer.RetailOrbitServer())
            {
                server.Clients["C1"] = "guid-1";
                EntityDevSettings.Default.RetailOrbit_UploadUrl_Sandbox = server.UploadUrl;
                var pm = new PersistenceManager();
                var setting = pm.CreateEntity<RetailOrbitSetting>(); setting.CompanyCode = 5; pm.AddToDataSource(setting);
                var cls = pm.CreateEntity<RetailOrbitClass>(); cls.Id = 1; cls.ClassCode = "10"; cls.ClassName = "Shoes"; pm.AddToDataSource(cls);
                var store = pm.CreateEntity<InvGroup>(); store.InvGroupId = 1; store.CompanyCode = 5; store.StoreNumber = "S1"; store.DisplayName = "Main"; pm.AddToDataSource(store);
                var data = new List<RetailOrbitEntry>
                {
                    new RetailOrbitEntry { LocationCode = "S1", ClassCode = "10", YearMonth = "202612", Sales = 150.5m, InventoryOnHand = 40 },
                    new RetailOrbitEntry { LocationCode = null, ClassCode = "10", YearMonth = "202612", Sales = 1 },
                };
                string file = Path.Combine(Path.GetTempPath(), "ro_dump_" + Guid.NewGuid().ToString("N") + ".csv");
                var info = new ExCoreInfo();
                try
                {
                    Assert.True(RetailOrbitUtility.CreateRetailOrbitDataDump(pm, file, 5, data, QueryStrategy.Normal, _log, info));
                    string reply = RetailOrbitUtility.UploadClassFile(file, "C1", "guid-1", _log, info);
                    Assert.Contains("\"success\":true", reply);
                    var upload = server.Uploads.Single();
                    Assert.Equal(Path.GetFileName(file), upload.FileName);
                    Assert.Equal("S1,10,202612,0,0,40,0,0,0,0,150.5,0,0,0,0", upload.Text.Trim());
                    Assert.Contains("\"success\":false", RetailOrbitUtility.UploadClassFile(file, "C1", "wrong", _log, info));
                }
                finally { File.Delete(file); }
            }
        }
    }
}
