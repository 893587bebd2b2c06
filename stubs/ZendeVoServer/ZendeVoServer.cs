// Local stand-in for the ZendeVo (Octopus) web-store API, bound to 127.0.0.1 only. It speaks the
// Shopify-style REST under admin/api/2020-01/ that src/Utilities/ZendeVoApiUtility.cs calls: shop,
// products, variants, images, custom collections, collects, locations, inventory levels, orders,
// transactions and customers, all held in memory and answered from that state in the shapes the
// client reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZendeVoServer
{
    public sealed class ZendeVoServer : IDisposable
    {
        public const string ApiPath = "admin/api/2020-01/";
        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;
        private long _nextId = 1000;

        public string ShopName { get; }
        public string AccessToken { get; }
        /// <summary>http://127.0.0.1:port/</summary>
        public string BaseUrl { get; }

        public readonly object Sync = new object();
        public List<JObject> Products { get; } = new List<JObject>();
        public List<JObject> CustomCollections { get; } = new List<JObject>();
        public List<JObject> Collects { get; } = new List<JObject>();
        public List<JObject> Locations { get; } = new List<JObject>();
        public List<JObject> InventoryLevels { get; } = new List<JObject>();
        public List<JObject> Orders { get; } = new List<JObject>();
        public List<JObject> Customers { get; } = new List<JObject>();
        public Dictionary<long, List<JObject>> Transactions { get; } = new Dictionary<long, List<JObject>>();

        public ZendeVoServer(string shopName, string accessToken)
        {
            ShopName = shopName; AccessToken = accessToken;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            BaseUrl = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            _thread = new Thread(Loop) { IsBackground = true };
            _thread.Start();
        }

        public long NewId() => Interlocked.Increment(ref _nextId);

        // ---- the shop's own records, as the store's back office would hold them ----

        public JObject AddLocation(string name)
        {
            lock (Sync) { var l = new JObject { ["id"] = NewId(), ["name"] = name, ["active"] = true }; Locations.Add(l); return l; }
        }

        public JObject AddCustomer(JObject customer)
        {
            lock (Sync) { customer["id"] = NewId(); Customers.Add(customer); return customer; }
        }

        /// <summary>Puts an order into the store as a shopper would have placed it; ids, number and totals are the store's.</summary>
        public JObject AddOrder(JObject order)
        {
            lock (Sync)
            {
                long id = NewId();
                order["id"] = id;
                order["order_number"] = order["number"] = (1000 + Orders.Count + 1).ToString(CultureInfo.InvariantCulture);
                order["created_at"] = order["updated_at"] = order["processed_at"] = DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
                decimal sum = 0m;
                foreach (JObject li in (order["line_items"] as JArray) ?? new JArray())
                {
                    li["id"] = NewId();
                    decimal price = decimal.Parse((string)li["price"] ?? "0", CultureInfo.InvariantCulture);
                    decimal qty = (decimal?)li["quantity"] ?? 0m;
                    li["fulfillable_quantity"] = qty.ToString(CultureInfo.InvariantCulture);
                    sum += price * qty;
                    // The line as the store records it: product, sku and names from the variant, shipped from the shop's first location.
                    var variant = Products.SelectMany(Variants).FirstOrDefault(v => (long)v["id"] == ((long?)li["variant_id"] ?? 0));
                    var product = variant == null ? null : Products.First(p => (long)p["id"] == (long)variant["product_id"]);
                    if (variant != null)
                    {
                        li["product_id"] = variant["product_id"]; li["sku"] = variant["sku"]; li["variant_title"] = variant["title"];
                        li["title"] = product["title"]; li["vendor"] = product["vendor"];
                        li["name"] = (string)product["title"] + ((string)variant["title"] == "Default Title" ? "" : " - " + (string)variant["title"]);
                    }
                    if (li["origin_location"] == null && Locations.Count > 0)
                        li["origin_location"] = new JObject { ["id"] = Locations[0]["id"], ["name"] = Locations[0]["name"] };
                    if (li["fulfillment_service"] == null) li["fulfillment_service"] = "manual";
                    if (li["requires_shipping"] == null) li["requires_shipping"] = "true";
                }
                decimal tax = decimal.Parse((string)order["total_tax"] ?? "0", CultureInfo.InvariantCulture);
                order["subtotal_price"] = order["total_line_items_price"] = sum.ToString("0.00", CultureInfo.InvariantCulture);
                order["total_price"] = (sum + tax).ToString("0.00", CultureInfo.InvariantCulture);
                Orders.Add(order);
                return order;
            }
        }

        public JObject AddTransaction(long orderId, JObject transaction)
        {
            lock (Sync)
            {
                transaction["id"] = NewId(); transaction["order_id"] = orderId;
                if (!Transactions.TryGetValue(orderId, out var list)) Transactions[orderId] = list = new List<JObject>();
                list.Add(transaction);
                return transaction;
            }
        }

        public void Dispose()
        {
            try { _listener.Stop(); _listener.Close(); } catch { }
        }

        private static IEnumerable<JObject> Variants(JObject p) => ((p["variants"] as JArray) ?? new JArray()).OfType<JObject>();

        private void Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); } catch { return; }
                try { Handle(ctx); }
                catch (Exception ex) { try { Write(ctx, 500, new JObject { ["errors"] = ex.Message }); } catch { } }
            }
        }

        private static void Write(HttpListenerContext ctx, int status, JToken body)
        {
            byte[] data = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.OutputStream.Close();
        }

        private sealed class Answer
        {
            public int Status = 200;
            public JToken Body;
            public Answer(JToken body, int status = 200) { Body = body; Status = status; }
        }

        private static Answer NotFound() => new Answer(new JObject { ["errors"] = "Not Found" }, 404);

        private void Handle(HttpListenerContext ctx)
        {
            if (ctx.Request.Headers["X-Shopify-Access-Token"] != AccessToken)
            {
                Write(ctx, 401, new JObject { ["errors"] = "[API] Invalid API key or access token (unrecognized login or wrong password)" });
                return;
            }
            // The client writes some paths with capitals (Locations.json).
            string path = ctx.Request.Url.AbsolutePath;
            path = path.Trim('/').ToLowerInvariant();
            if (!path.StartsWith(ApiPath) || !path.EndsWith(".json")) { Write(ctx, 404, new JObject { ["errors"] = "Not Found" }); return; }
            string[] seg = path.Substring(ApiPath.Length, path.Length - ApiPath.Length - 5).Split('/');
            var q = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
            JToken body = null;
            if (ctx.Request.HasEntityBody)
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                {
                    string text = r.ReadToEnd();
                    if (!string.IsNullOrWhiteSpace(text)) body = JToken.Parse(text);
                }
            Answer a;
            lock (Sync) a = Route(ctx.Request.HttpMethod, seg, q, body as JObject) ?? NotFound();
            Write(ctx, a.Status, a.Body);
        }

        private static bool IsId(string s, out long id) => long.TryParse(s, out id);

        private Answer Route(string verb, string[] s, System.Collections.Specialized.NameValueCollection q, JObject body)
        {
            long id, id2;
            switch (s[0])
            {
                case "shop":
                    return new Answer(new JObject { ["shop"] = new JObject { ["name"] = ShopName, ["myshopify_domain"] = ShopName + ".local" } });

                case "products":
                    if (s.Length == 1 && verb == "GET")
                    {
                        IEnumerable<JObject> list = Products;
                        if (q["title"] != null) list = list.Where(p => (string)p["title"] == q["title"]);
                        if (q["since_id"] != null) list = list.Where(p => (long)p["id"] > long.Parse(q["since_id"]));
                        return new Answer(new JObject { ["products"] = new JArray(list) });
                    }
                    if (s.Length == 1 && verb == "POST") return CreateProduct((JObject)body?["product"]);
                    if (s.Length == 2 && s[1] == "count") return new Answer(new JObject { ["count"] = Products.Count });
                    if (s.Length == 2 && s[1] == "product" && verb == "GET")
                    {
                        // The list by ids or after an id, answered as a bare array.
                        IEnumerable<JObject> list = Products;
                        if (q["ids"] != null)
                        {
                            var ids = q["ids"].Split(',').Select(long.Parse).ToList();
                            list = list.Where(p => ids.Contains((long)p["id"]));
                        }
                        if (q["since_id"] != null) list = list.Where(p => (long)p["id"] > long.Parse(q["since_id"]));
                        return new Answer(new JArray(list));
                    }
                    if (!IsId(s[1], out id)) return null;
                    var product = Products.FirstOrDefault(p => (long)p["id"] == id);
                    if (product == null) return null;
                    if (s.Length == 2)
                    {
                        if (verb == "GET") return new Answer(new JObject { ["product"] = product });
                        if (verb == "DELETE")
                        {
                            Products.Remove(product);
                            Collects.RemoveAll(c => (long?)c["product_id"] == id);
                            return new Answer(new JObject());
                        }
                        if (verb == "PUT")
                        {
                            // A wrapped update is answered wrapped; a bare product is answered as a list.
                            bool wrapped = body?["product"] is JObject;
                            UpdateProduct(product, wrapped ? (JObject)body["product"] : body);
                            return new Answer(wrapped ? (JToken)new JObject { ["product"] = product } : new JArray(product));
                        }
                    }
                    if (s[2] == "images")
                    {
                        var images = (JArray)product["images"];
                        if (s.Length == 3 && verb == "POST") return CreateImage(product, (JObject)body?["image"]);
                        if (s.Length == 3 && verb == "GET") return new Answer(new JObject { ["images"] = images });
                        if (!IsId(s[3], out id2)) return null;
                        var image = images.OfType<JObject>().FirstOrDefault(i => (long)i["id"] == id2);
                        if (image == null) return null;
                        if (verb == "DELETE") { image.Remove(); return new Answer(new JObject()); }
                        if (verb == "PUT") { Merge(image, body, "id", "product_id"); return new Answer(image); }
                        return new Answer(new JObject { ["image"] = image });
                    }
                    if (s[2] == "variants")
                    {
                        if (s.Length == 3 && verb == "POST") return CreateVariant(product, (JObject)body?["variant"]);
                        if (s.Length == 3 && verb == "GET") return new Answer(new JObject { ["variants"] = product["variants"] });
                        if (!IsId(s[3], out id2)) return null;
                        var v = Variants(product).FirstOrDefault(x => (long)x["id"] == id2);
                        if (v == null) return null;
                        if (verb == "DELETE")
                        {
                            v.Remove();
                            InventoryLevels.RemoveAll(l => (long)l["inventory_item_id"] == (long)v["inventory_item_id"]);
                            return new Answer(new JObject());
                        }
                        return new Answer(new JObject { ["variant"] = v });
                    }
                    return null;

                case "images":
                    // images/{id}.json: the image found in whatever product holds it.
                    if (s.Length == 2 && IsId(s[1], out id) && verb == "PUT")
                    {
                        var image = Products.SelectMany(p => ((JArray)p["images"]).OfType<JObject>()).FirstOrDefault(i => (long)i["id"] == id);
                        if (image == null) return null;
                        Merge(image, (JObject)body?["image"], "id", "product_id");
                        return new Answer(new JObject { ["image"] = image });
                    }
                    return null;

                case "variants":
                    if (s.Length == 1 && verb == "GET")
                    {
                        var list = Products.SelectMany(Variants).Where(v => q["sku"] == null || (string)v["sku"] == q["sku"]);
                        return new Answer(new JObject { ["variants"] = new JArray(list) });
                    }
                    if (s.Length == 2 && IsId(s[1], out id))
                    {
                        var v = Products.SelectMany(Variants).FirstOrDefault(x => (long)x["id"] == id);
                        if (v == null) return null;
                        if (verb == "PUT")
                        {
                            var upd = (JObject)body?["variant"];
                            if (upd?["inventory_quantity"] != null) return new Answer(new JObject { ["errors"] = new JObject { ["inventory_quantity"] = new JArray("is not a valid attribute, use inventory_levels/set") } }, 422);
                            Merge(v, upd, "id", "product_id", "inventory_item_id");
                            v["updated_at"] = Now();
                        }
                        return new Answer(new JObject { ["variant"] = v });
                    }
                    return null;

                case "custom_collections":
                    if (s.Length == 2 && s[1] == "count") return new Answer(new JObject { ["count"] = CustomCollections.Count });
                    if (s.Length == 1 && verb == "GET") return new Answer(new JObject { ["custom_collections"] = new JArray(CustomCollections) });
                    if (s.Length == 1 && verb == "POST")
                    {
                        var c = (JObject)body?["custom_collection"];
                        if (c == null || string.IsNullOrEmpty((string)c["title"])) return new Answer(new JObject { ["errors"] = new JObject { ["title"] = new JArray("can't be blank") } }, 422);
                        c["id"] = NewId(); c["updated_at"] = Now();
                        CustomCollections.Add(c);
                        return new Answer(new JObject { ["custom_collection"] = c }, 201);
                    }
                    return null;

                case "collects":
                    if (s.Length == 1 && verb == "POST")
                    {
                        var c = (JObject)body?["collect"];
                        long pid = (long?)c?["product_id"] ?? 0, cid = (long?)c?["collection_id"] ?? 0;
                        if (Products.All(p => (long)p["id"] != pid) || CustomCollections.All(x => (long)x["id"] != cid))
                            return new Answer(new JObject { ["errors"] = new JObject { ["collect"] = new JArray("product or collection not found") } }, 422);
                        c["id"] = NewId();
                        Collects.Add(c);
                        return new Answer(c, 201);
                    }
                    return null;

                case "locations":
                    if (s.Length == 1) return new Answer(new JObject { ["locations"] = new JArray(Locations) });
                    if (s[1] == "count") return new Answer(new JObject { ["count"] = Locations.Count });
                    if (IsId(s[1], out id)) { var l = Locations.FirstOrDefault(x => (long)x["id"] == id); return l == null ? null : new Answer(l); }
                    return null;

                case "inventory_levels":
                    if (s.Length == 1 && verb == "GET") return new Answer(new JArray(InventoryLevels));
                    if (s.Length == 2 && s[1] == "set" && verb == "POST") return SetInventoryLevel(body);
                    return null;

                case "orders":
                    if (s.Length == 1 && verb == "GET")
                    {
                        IEnumerable<JObject> list = Orders;
                        if (q["since_id"] != null) list = list.Where(o => (long)o["id"] > long.Parse(q["since_id"]));
                        return new Answer(new JArray(list));
                    }
                    if (s.Length == 2 && s[1] == "count") return new Answer(new JObject { ["count"] = Orders.Count });
                    if (!IsId(s[1], out id)) return null;
                    var order = Orders.FirstOrDefault(o => (long)o["id"] == id);
                    if (order == null) return null;
                    if (s.Length == 2) return new Answer(order);
                    if (s[2] == "transactions")
                        return new Answer(Transactions.TryGetValue(id, out var tl) && tl.Count > 0 ? tl[tl.Count - 1] : new JObject());
                    return null;

                case "customers":
                    if (s.Length == 2 && IsId(s[1], out id))
                    {
                        var c = Customers.FirstOrDefault(x => (long)x["id"] == id);
                        return c == null ? null : new Answer(new JObject { ["customer"] = c });
                    }
                    return null;
            }
            return null;
        }

        private static string Now() => DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);

        private static void Merge(JObject target, JObject changes, params string[] keep)
        {
            if (changes == null) return;
            foreach (var prop in changes.Properties())
                if (!keep.Contains(prop.Name)) target[prop.Name] = prop.Value.DeepClone();
        }

        private Answer CreateProduct(JObject p)
        {
            if (p == null || string.IsNullOrEmpty((string)p["title"]))
                return new Answer(new JObject { ["errors"] = new JObject { ["title"] = new JArray("can't be blank") } }, 422);
            long id = NewId();
            var product = new JObject();
            Merge(product, p, "id", "variants", "images");
            product["id"] = id;
            product["created_at"] = product["updated_at"] = Now();
            product["variants"] = new JArray();
            product["images"] = new JArray();
            var variants = ((p["variants"] as JArray) ?? new JArray()).OfType<JObject>().ToList();
            // A product always has at least one variant.
            if (variants.Count == 0) variants.Add(new JObject { ["title"] = "Default Title" });
            foreach (var v in variants) AddVariant(product, v);
            Products.Add(product);
            return new Answer(new JObject { ["product"] = product }, 201);
        }

        private void UpdateProduct(JObject product, JObject changes)
        {
            if (changes == null) return;
            Merge(product, changes, "id", "variants", "images");
            if (changes["variants"] is JArray vs)
                foreach (JObject v in vs.OfType<JObject>())
                {
                    var existing = Variants(product).FirstOrDefault(x => (long)x["id"] == ((long?)v["id"] ?? -1));
                    if (existing != null) Merge(existing, v, "id", "product_id", "inventory_item_id");
                    else AddVariant(product, v);
                }
            product["updated_at"] = Now();
        }

        private JObject AddVariant(JObject product, JObject v)
        {
            var variant = new JObject();
            Merge(variant, v, "id", "product_id", "inventory_item_id", "inventory_quantity");
            variant["id"] = NewId();
            variant["product_id"] = product["id"];
            variant["inventory_item_id"] = NewId();
            variant["inventory_quantity"] = 0;
            variant["position"] = ((JArray)product["variants"]).Count + 1;
            if (variant["title"] == null) variant["title"] = string.Join(" / ", new[] { "option1", "option2", "option3" }.Select(o => (string)v[o]).Where(x => x != null).DefaultIfEmpty("Default Title"));
            variant["created_at"] = variant["updated_at"] = Now();
            ((JArray)product["variants"]).Add(variant);
            return variant;
        }

        private Answer CreateVariant(JObject product, JObject v)
        {
            if (v == null) return new Answer(new JObject { ["errors"] = new JObject { ["variant"] = new JArray("Required parameter missing or invalid") } }, 422);
            foreach (var o in new[] { "option1", "option2", "option3" })
                if (v[o] != null && Variants(product).Any(x => new[] { "option1", "option2", "option3" }.All(k => (string)x[k] == (string)v[k])))
                    return new Answer(new JObject { ["errors"] = new JObject { ["base"] = new JArray($"The variant '{v[o]}' already exists.") } }, 422);
            var variant = AddVariant(product, v);
            product["updated_at"] = Now();
            return new Answer(new JObject { ["variant"] = variant }, 201);
        }

        private Answer CreateImage(JObject product, JObject img)
        {
            if (img == null || img["src"] == null && img["attachment"] == null)
                return new Answer(new JObject { ["errors"] = new JObject { ["image"] = new JArray("src or attachment is required") } }, 422);
            var image = new JObject();
            Merge(image, img, "id", "product_id");
            image["id"] = NewId();
            image["product_id"] = product["id"];
            image["position"] = ((JArray)product["images"]).Count + 1;
            image["created_at"] = Now();
            ((JArray)product["images"]).Add(image);
            return new Answer(new JObject { ["image"] = image });
        }

        private Answer SetInventoryLevel(JObject body)
        {
            // The client sends ids and quantity as text.
            long locationId, itemId, available;
            if (body == null || !long.TryParse((string)body["location_id"], out locationId) || !long.TryParse((string)body["inventory_item_id"], out itemId)
                || !long.TryParse((string)body["available"], NumberStyles.Integer, CultureInfo.InvariantCulture, out available))
                return new Answer(new JObject { ["errors"] = new JArray("location_id, inventory_item_id and available are required") }, 422);
            var variant = Products.SelectMany(Variants).FirstOrDefault(v => (long)v["inventory_item_id"] == itemId);
            if (variant == null || Locations.All(l => (long)l["id"] != locationId))
                return new Answer(new JObject { ["errors"] = new JArray("Inventory item or location not found") }, 422);
            var level = InventoryLevels.FirstOrDefault(l => (long)l["inventory_item_id"] == itemId && (long)l["location_id"] == locationId);
            if (level == null) { level = new JObject { ["inventory_item_id"] = itemId, ["location_id"] = locationId }; InventoryLevels.Add(level); }
            level["available"] = available;
            level["updated_at"] = Now();
            variant["inventory_quantity"] = InventoryLevels.Where(l => (long)l["inventory_item_id"] == itemId).Sum(l => (long)l["available"]);
            return new Answer(new JObject { ["inventory_level"] = level });
        }
    }
}
