// Local stand-in for the Api2Cart web-store API (v1.0 and v1.1), bound to 127.0.0.1 only. It holds
// products, variants, options, attributes, images, orders, shipments and carts in memory and answers
// the methods, query parameters and JSON fields the EntityServices clients (src/Api2Cart*) send and
// read, from that state.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Api2CartServer
{
    public sealed class A2cVariant
    {
        public string Id, Model, Sku, Name;
        public decimal Quantity;
        public string ManageStock;
        public DateTime Modified = DateTime.Now;
        /// <summary>Option name to value name, e.g. Size → L.</summary>
        public Dictionary<string, string> Combination = new Dictionary<string, string>();
    }

    public sealed class A2cOption
    {
        public string Id, Name, Type;
        public List<KeyValuePair<string, string>> Values = new List<KeyValuePair<string, string>>(); // value id → name
    }

    public sealed class A2cImage
    {
        public string Id, Name, Type, Url;
        public byte[] Content;
    }

    public sealed class A2cProduct
    {
        public string Id, Name, Model, Sku, Description, Type, Manufacturer, ManufacturerId;
        public decimal Price, CostPrice, Quantity;
        public DateTime Modified = DateTime.Now;
        public List<A2cVariant> Variants = new List<A2cVariant>();
        public List<A2cOption> Options = new List<A2cOption>();
        public List<A2cImage> Images = new List<A2cImage>();
        public Dictionary<string, string> Attributes = new Dictionary<string, string>();
    }

    public sealed class A2cOrderLine
    {
        public string OrderProductId, ProductId, VariantId;
        public decimal Price, Quantity, TaxPercent;
    }

    public sealed class A2cShipment
    {
        public string Id, Provider;
        public List<string> TrackingNumbers = new List<string>();
    }

    public sealed class A2cOrder
    {
        public string Id, OrderId, Status = "Pending", FinancialStatus, FulfillmentStatus;
        public DateTime Created = DateTime.Now, Modified = DateTime.Now;
        public string CustomerId, Email, FirstName, LastName, Address1, Address2, City, PostCode, State;
        public decimal Shipping, Tax;
        public List<A2cOrderLine> Lines = new List<A2cOrderLine>();
        public List<A2cShipment> Shipments = new List<A2cShipment>();
    }

    public sealed class Api2CartServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;
        private int _nextId = 1000;

        public string StoreKey { get; }
        public string ApiKey { get; }
        /// <summary>http://127.0.0.1:port/</summary>
        public string BaseUrl { get; }
        public string BaseUrl_v1_0 => BaseUrl + "v1.0/";
        public string BaseUrl_v1_1 => BaseUrl + "v1.1/";

        /// <summary>
        /// Every product, order, category, carrier and cart is held only in the memory of this one
        /// instance and is lost when it goes, whereas the real Api2Cart service reads and writes
        /// the connected store.
        /// </summary>
        public readonly object Sync = new object();
        public List<A2cProduct> Products { get; } = new List<A2cProduct>();
        public List<A2cOrder> Orders { get; } = new List<A2cOrder>();
        public List<string> Categories { get; } = new List<string>();
        public List<string[]> Carriers { get; } = new List<string[]>(); // id, name
        public List<string[]> SupportedCarts { get; } = new List<string[]>(); // id, name, versions
        public List<string> Calls { get; } = new List<string>();

        public Api2CartServer(string storeKey, string apiKey)
        {
            StoreKey = storeKey; ApiKey = apiKey;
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

        public string NewId() => Interlocked.Increment(ref _nextId).ToString(CultureInfo.InvariantCulture);

        /// <summary>Puts an order into the store as a shopper would have placed it.</summary>
        public A2cOrder AddOrder(A2cOrder order)
        {
            lock (Sync)
            {
                order.Id = order.Id ?? NewId();
                order.OrderId = order.OrderId ?? order.Id;
                foreach (var l in order.Lines) l.OrderProductId = l.OrderProductId ?? NewId();
                Orders.Add(order);
                return order;
            }
        }

        public A2cProduct FindProductById(string id) { lock (Sync) return Products.FirstOrDefault(p => p.Id == id); }
        public A2cVariant FindVariantById(string id) { lock (Sync) return Products.SelectMany(p => p.Variants).FirstOrDefault(v => v.Id == id); }

        public void Dispose()
        {
            try { _listener.Stop(); _listener.Close(); } catch { }
        }

        private void Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); } catch { return; }
                try { Handle(ctx); }
                catch (Exception ex)
                {
                    try { Write(ctx, 500, Reply(1, ex.Message, null)); } catch { }
                }
            }
        }

        private static void Write(HttpListenerContext ctx, int status, JObject body)
        {
            byte[] data = Encoding.UTF8.GetBytes(body.ToString(Formatting.Indented));
            ctx.Response.StatusCode = status;
            ctx.Response.KeepAlive = false;
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.OutputStream.Close();
        }

        private static JObject Reply(int code, string message, JToken result, JObject pagination = null)
        {
            var o = new JObject { ["return_code"] = code, ["return_message"] = message ?? "" };
            if (result != null) o["result"] = result;
            if (pagination != null) o["pagination"] = pagination;
            return o;
        }

        private void Handle(HttpListenerContext ctx)
        {
            // Path: /v1.0/product.info.json or /v1.1/...
            string path = ctx.Request.Url.AbsolutePath.Trim('/');
            int slash = path.IndexOf('/');
            string version = slash < 0 ? "" : path.Substring(0, slash);
            string method = slash < 0 ? path : path.Substring(slash + 1);
            if (method.EndsWith(".json")) method = method.Substring(0, method.Length - 5);
            bool v11 = version == "v1.1";

            // The query as the connector sends it; decoded attribute and tracking lists stay as
            // separate keys.
            var q = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
            string body = null;
            JToken jsonBody = null;
            if (ctx.Request.HttpMethod == "POST")
            {
                using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                if ((ctx.Request.ContentType ?? "").Contains("json")) jsonBody = string.IsNullOrWhiteSpace(body) ? null : JToken.Parse(body);
                else q.Add(HttpUtility.ParseQueryString(body));
            }

            if (q["api_key"] != ApiKey || q["store_key"] != StoreKey)
            {
                Write(ctx, 200, Reply(2, "Incorrect API Key or Store Key", null));
                return;
            }
            JObject reply;
            lock (Sync)
            {
                Calls.Add(version + "/" + method);
                reply = Dispatch(method, v11, q, jsonBody);
            }
            Write(ctx, 200, reply);
        }

        private JObject Dispatch(string method, bool v11, NameValueCollection q, JToken jsonBody)
        {
            switch (method)
            {
                case "product.count":
                    // The count here is always the size of the whole product list and every filter
                    // parameter is ignored, whereas the real product.count narrows the count by
                    // filters such as the created and modified dates.
                    return Reply(0, "", new JObject { ["products_count"] = Products.Count });
                case "product.find": return ProductFind(q, v11);
                case "product.info":
                    {
                        var p = Products.FirstOrDefault(x => x.Id == q["id"]);
                        return p == null ? Reply(112, "Product not found", null) : Reply(0, "", ProductJson(p, v11));
                    }
                case "product.list":
                    {
                        var items = Filter(Products, q, p => p.Modified);
                        // A field list in params (not force_all) gives only the fields it names.
                        bool variants = q["params"] == null || q["params"] == "force_all" || q["params"].Contains("product_variants");
                        return Page(items, q, "product", p => { var j = ProductJson(p, v11); if (!variants) j.Remove("product_variants"); return j; }, Products.Count);
                    }
                case "product.add": return ProductAdd(q);
                case "product.update": return ProductUpdate(q);
                case "product.variant.add": return VariantAdd(q, jsonBody);
                case "product.variant.update": return VariantUpdate(q);
                case "product.variant.update.batch":
                    {
                        int n = 0;
                        foreach (var e in (jsonBody as JArray) ?? new JArray())
                        {
                            var v = Products.SelectMany(p => p.Variants).FirstOrDefault(x => x.Id == (string)e["id"]);
                            if (v == null) continue;
                            if ((decimal?)e["quantity"] != null) v.Quantity = (decimal)e["quantity"];
                            v.Modified = DateTime.Now; n++;
                        }
                        return Reply(0, "", new JObject { ["updated_items"] = n });
                    }
                case "product.image.add": return ImageAdd(q);
                case "product.image.update":
                    {
                        var p = Products.FirstOrDefault(x => x.Id == q["product_id"]);
                        var img = p?.Images.FirstOrDefault(i => i.Id == q["id"]);
                        if (img == null) return Reply(112, "Image not found", null);
                        if (q["image_name"] != null) img.Name = q["image_name"];
                        if (q["type"] != null) img.Type = q["type"];
                        if (q["url"] != null) img.Url = q["url"];
                        return Reply(0, "", new JObject { ["product_id"] = p.Id, ["updated_items"] = "1" });
                    }
                case "product.option.add": return OptionAdd(q);
                case "product.option.value.add": return OptionValueAdd(q);
                case "product.option.list":
                    {
                        var p = Products.FirstOrDefault(x => x.Id == q["product_id"]);
                        if (p == null) return Reply(112, "Product not found", null);
                        return Reply(0, "", new JObject { ["option"] = new JArray(p.Options.Select(OptionJson10)) });
                    }
                case "product.attribute.list":
                    {
                        var p = Products.FirstOrDefault(x => x.Id == q["product_id"]);
                        if (p == null) return Reply(112, "Product not found", null);
                        return Page(p.Attributes.ToList(), q, "attribute", AttributeJson, p.Attributes.Count);
                    }
                case "product.attribute.value.set":
                    {
                        var p = Products.FirstOrDefault(x => x.Id == q["product_id"]);
                        if (p == null) return Reply(112, "Product not found", null);
                        p.Attributes[q["attribute_name"]] = q["value_name"];
                        p.Modified = DateTime.Now;
                        return Reply(0, "", new JObject { ["attribute"] = new JArray(p.Attributes.Select(AttributeJson)) });
                    }
                case "attribute.list":
                    {
                        var all = Products.SelectMany(p => p.Attributes).GroupBy(a => a.Key).Select(g => g.First()).ToList();
                        return Page(all, q, "attribute", AttributeJson, all.Count);
                    }
                case "product.manufacturer.add":
                    {
                        var p = Products.FirstOrDefault(x => x.Id == q["product_id"]);
                        if (p == null) return Reply(112, "Product not found", null);
                        p.Manufacturer = q["manufacturer"];
                        p.ManufacturerId = Products.Where(x => x.Manufacturer == p.Manufacturer && x.ManufacturerId != null).Select(x => x.ManufacturerId).FirstOrDefault() ?? NewId();
                        return Reply(0, "", new JObject { ["manufacturer_id"] = p.ManufacturerId });
                    }
                case "product.child_item.list":
                    {
                        var ids = (q["product_ids"] ?? q["product_id"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        var kids = Products.Where(p => ids.Length == 0 || ids.Contains(p.Id)).SelectMany(p => p.Variants.Select(v => Tuple.Create(p, v))).ToList();
                        kids = Filter(kids, q, t => t.Item2.Modified);
                        return Page(kids, q, "children", t => ChildJson(t.Item1, t.Item2), kids.Count);
                    }
                case "order.list":
                    {
                        var items = Filter(Orders, q, o => o.Modified);
                        return Page(items, q, "order", o => OrderJson(o, v11), Orders.Count);
                    }
                case "order.update":
                    {
                        var o = Orders.FirstOrDefault(x => x.OrderId == q["order_id"] || x.Id == q["order_id"]);
                        if (o == null) return Reply(112, "Order not found", null);
                        if (q["order_status"] != null) o.Status = q["order_status"];
                        o.Modified = DateTime.Now;
                        return Reply(0, "", new JObject { ["updated_items"] = "1" });
                    }
                case "order.shipment.add":
                    {
                        var o = Orders.FirstOrDefault(x => x.OrderId == q["order_id"] || x.Id == q["order_id"]);
                        if (o == null) return Reply(112, "Order not found", null);
                        var s = new A2cShipment { Id = NewId(), Provider = q["shipment_provider"] };
                        foreach (string k in q.AllKeys.Where(k => k != null && k.StartsWith("tracking_numbers")))
                            foreach (var v in q.GetValues(k))
                            {
                                // "tracking_numbers=tracking_numbers[]=X" arrives as the key
                                // tracking_numbers with the value "tracking_numbers[]=X".
                                string t = v.StartsWith("tracking_numbers") ? v.Substring(v.IndexOf('=') + 1) : v;
                                if (!s.TrackingNumbers.Contains(t)) s.TrackingNumbers.Add(t);
                            }
                        o.Shipments.Add(s);
                        o.FulfillmentStatus = "fulfilled";
                        o.Modified = DateTime.Now;
                        return Reply(0, "", new JObject { ["shipment_id"] = s.Id });
                    }
                case "order.shipment.list":
                    {
                        var o = Orders.FirstOrDefault(x => x.OrderId == q["order_id"] || x.Id == q["order_id"]);
                        if (o == null) return Reply(112, "Order not found", null);
                        return Reply(0, "", new JObject { ["shipment"] = new JArray(o.Shipments.Select(ShipmentJson)) });
                    }
                case "cart.info":
                    return Reply(0, "", new JObject
                    {
                        ["stores_info"] = new JArray(new JObject
                        {
                            ["store_info"] = new JArray(new JObject
                            {
                                ["carrier_info"] = new JArray(Carriers.Select(c => new JObject { ["id"] = c[0], ["name"] = c[1], ["active"] = true }))
                            })
                        }),
                        ["warehouse"] = new JArray()
                    });
                case "cart.list":
                    return Reply(0, "", new JObject
                    {
                        ["supported_carts"] = new JArray(new JObject
                        {
                            ["cart"] = new JArray(SupportedCarts.Select(c => new JObject { ["cart_id"] = c[0], ["cart_name"] = c[1], ["cart_versions"] = c[2] }))
                        })
                    });
                case "category.list":
                    return Reply(0, "", new JObject
                    {
                        ["categories_count"] = Categories.Count,
                        ["category"] = new JArray(Categories.Select((c, i) => new JObject { ["id"] = (i + 1).ToString(), ["name"] = c }))
                    });
                default:
                    return Reply(4, $"Method '{method}' is not supported", null);
            }
        }

        // ---- paging and filters ----

        private static List<T> Filter<T>(List<T> items, NameValueCollection q, Func<T, DateTime> modified)
        {
            // modified_from arrives as "2026-3-5 9:7:2" (v1.0) or "yyyy-MM-dd HH:mm:ss" (v1.1); a
            // cursor page carries its own filter.
            var mf = q["modified_from"];
            string cursorFilter = null;
            if (!string.IsNullOrEmpty(q["page_cursor"])) { var parts = q["page_cursor"].Split('|'); if (parts.Length > 2) cursorFilter = parts[2]; }
            mf = cursorFilter ?? mf;
            if (string.IsNullOrEmpty(mf)) return items.ToList();
            var from = DateTime.ParseExact(mf, new[] { "yyyy-M-d H:m:s", "yyyy-MM-dd HH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
            return items.Where(i => modified(i) >= from).ToList();
        }

        /// <summary>
        /// Offset paging by start/count, or cursor paging: the cursor holds "offset|count|modified_from".
        /// A page that leaves items over carries a next cursor.
        /// </summary>
        private static JObject Page<T>(List<T> items, NameValueCollection q, string key, Func<T, JToken> json, int total)
        {
            int start = 0, count = 10;
            string filter = "";
            if (!string.IsNullOrEmpty(q["page_cursor"]))
            {
                var parts = q["page_cursor"].Split('|');
                start = int.Parse(parts[0]); count = int.Parse(parts[1]);
                if (parts.Length > 2) filter = parts[2];
            }
            else
            {
                if (!string.IsNullOrEmpty(q["start"])) start = int.Parse(q["start"]);
                if (!string.IsNullOrEmpty(q["count"])) count = int.Parse(q["count"]);
                filter = q["modified_from"] ?? "";
            }
            var page = items.Skip(start).Take(count).ToList();
            var result = new JObject { [key] = new JArray(page.Select(json)), [key + "s_count"] = items.Count };
            string next = start + page.Count < items.Count ? $"{start + page.Count}|{count}|{filter}".TrimEnd('|') : "";
            string prev = start > 0 ? $"{Math.Max(0, start - count)}|{count}|{filter}".TrimEnd('|') : "";
            return Reply(0, "", result, new JObject { ["previous"] = prev, ["next"] = next });
        }

        // ---- products ----

        private JObject ProductFind(NameValueCollection q, bool v11)
        {
            string value = q["find_value"] ?? "";
            string where = q["find_where"] ?? "name";
            string how = q["find_params"] ?? "whole_words";
            Func<string, bool> match = s =>
            {
                if (s == null) return false;
                if (how == "regex") return Regex.IsMatch(s, value, RegexOptions.IgnoreCase);
                if (how == "whole_words") return Regex.IsMatch(s, @"(^|\W)" + Regex.Escape(value) + @"($|\W)", RegexOptions.IgnoreCase);
                return s.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0;
            };
            var found = Products.Where(p =>
            {
                switch (where)
                {
                    case "sku": return match(p.Sku) || p.Variants.Any(v => match(v.Sku));
                    case "model": return match(p.Model) || p.Variants.Any(v => match(v.Model));
                    case "description": return match(p.Description);
                    default: return match(p.Name);
                }
            }).ToList();
            if (found.Count == 0) return Reply(0, "Item not found", new JObject());
            return Reply(0, "", new JObject { ["product"] = new JArray(found.Select(p => new JObject { ["id"] = p.Id, ["name"] = p.Name, ["u_model"] = p.Model, ["u_sku"] = p.Sku })) });
        }

        private JObject ProductAdd(NameValueCollection q)
        {
            if (string.IsNullOrEmpty(q["name"]) || string.IsNullOrEmpty(q["model"]))
                return Reply(1, "Required parameter 'name' or 'model' is missing", null);
            if (Products.Any(p => p.Model == q["model"]))
                return Reply(1, $"Product with model '{q["model"]}' already exists", null);
            var prod = new A2cProduct
            {
                Id = NewId(), Name = q["name"], Model = q["model"], Sku = q["sku"] ?? q["model"], Description = q["description"],
                Type = q["type"] ?? "simple", Price = Dec(q["price"]), Quantity = Dec(q["quantity"]),
            };
            Products.Add(prod);
            return Reply(0, "", new JObject { ["product_id"] = prod.Id });
        }

        private JObject ProductUpdate(NameValueCollection q)
        {
            var p = Products.FirstOrDefault(x => x.Id == q["id"]);
            if (p == null) return Reply(112, "Product not found", new JObject { ["updated_items"] = "0" });
            if (q["quantity"] != null) p.Quantity = Dec(q["quantity"]);
            if (q["increase_quantity"] != null) p.Quantity += Dec(q["increase_quantity"]);
            if (q["reduce_quantity"] != null) p.Quantity -= Dec(q["reduce_quantity"]);
            if (q["price"] != null) p.Price = Dec(q["price"]);
            if (q["cost_price"] != null) p.CostPrice = Dec(q["cost_price"]);
            if (q["name"] != null) p.Name = q["name"];
            if (q["description"] != null) p.Description = q["description"];
            if (q["sku"] != null) p.Sku = q["sku"];
            if (q["manufacturer"] != null) p.Manufacturer = q["manufacturer"];
            if (q["manufacturer_id"] != null) p.ManufacturerId = q["manufacturer_id"];
            p.Modified = DateTime.Now;
            return Reply(0, "", new JObject { ["updated_items"] = "1" });
        }

        private static readonly Regex AttrKey = new Regex(@"^attributes\[(.*?)\]\[(.*?)\]$");

        private JObject VariantAdd(NameValueCollection q, JToken jsonBody)
        {
            string productId = q["product_id"] ?? (string)jsonBody?["product_id"];
            var p = Products.FirstOrDefault(x => x.Id == productId);
            if (p == null) return Reply(112, "Product not found", null);
            var v = new A2cVariant { Id = NewId(), Model = q["model"] ?? (string)jsonBody?["model"], Name = p.Name };
            v.Sku = q["sku"] ?? (string)jsonBody?["sku"] ?? v.Model;
            string qty = q["quantity"] ?? (string)jsonBody?["quantity"];
            if (qty != null) v.Quantity = Dec(qty);
            // "attributes[Size][L]=0" arrives as its own key after the connector decodes it.
            // An undecoded list stays one value of the key "attributes".
            var attrs = q.AllKeys.Where(k => k != null).ToList();
            if (q["attributes"] != null) attrs.AddRange(q["attributes"].Split('&').Select(a => a.Split('=')[0]));
            foreach (string k in attrs)
            {
                var m = AttrKey.Match(k);
                if (m.Success) v.Combination[m.Groups[1].Value] = m.Groups[2].Value.Trim();
            }
            if (!string.IsNullOrEmpty(v.Model) && p.Variants.Any(x => x.Model == v.Model) ||
                v.Combination.Count > 0 && p.Variants.Any(x => x.Combination.Count == v.Combination.Count && !x.Combination.Except(v.Combination).Any()))
                return Reply(1, "Product variant already exists", null);
            foreach (var kv in v.Combination) OptionValue(p, kv.Key, kv.Value);
            p.Variants.Add(v);
            p.Modified = DateTime.Now;
            return Reply(0, "", new JObject { ["product_variant_id"] = v.Id });
        }

        private JObject VariantUpdate(NameValueCollection q)
        {
            var p = q["product_id"] != null ? Products.FirstOrDefault(x => x.Id == q["product_id"]) : Products.FirstOrDefault(x => x.Variants.Any(v => v.Id == q["id"]));
            var variant = p?.Variants.FirstOrDefault(x => x.Id == q["id"]);
            if (variant == null)
                return Reply(112, "Product variant not found", new JObject { ["updated_items"] = "0", ["product_variant_id"] = q["id"] });
            if (q["quantity"] != null) variant.Quantity = Dec(q["quantity"]);
            if (q["manage_stock"] != null) variant.ManageStock = q["manage_stock"];
            if (q["options"] != null)
                foreach (var part in q["options"].Split('&'))
                {
                    var m = AttrKey.Match(part.Split('=')[0]);
                    if (m.Success) { variant.Combination[m.Groups[1].Value] = m.Groups[2].Value.Trim(); OptionValue(p, m.Groups[1].Value, m.Groups[2].Value.Trim()); }
                }
            variant.Modified = p.Modified = DateTime.Now;
            return Reply(0, "", new JObject { ["updated_items"] = "1", ["product_variant_id"] = variant.Id });
        }

        private JObject ImageAdd(NameValueCollection q)
        {
            var p = Products.FirstOrDefault(x => x.Id == q["product_id"]);
            if (p == null) return Reply(112, "Product not found", null);
            var img = new A2cImage { Id = NewId(), Name = q["image_name"], Type = q["type"] ?? "base", Url = q["url"] };
            if (!string.IsNullOrEmpty(q["content"])) img.Content = Convert.FromBase64String(q["content"]);
            if (img.Content == null && string.IsNullOrEmpty(img.Url)) return Reply(1, "Either 'url' or 'content' is required", null);
            p.Images.Add(img);
            p.Modified = DateTime.Now;
            return Reply(0, "", new JObject { ["product_id"] = p.Id, ["image_id"] = img.Id });
        }

        private JObject OptionAdd(NameValueCollection q)
        {
            var p = Products.FirstOrDefault(x => x.Id == q["product_id"]);
            if (p == null) return Reply(112, "Product not found", null);
            // v1.0 sends name/type; v1.1 sends the option as description with its first value.
            string name = q["name"] ?? q["description"];
            var opt = p.Options.FirstOrDefault(o => o.Name == name);
            if (opt == null) { opt = new A2cOption { Id = NewId(), Name = name, Type = q["type"] ?? "select" }; p.Options.Add(opt); }
            var r = new JObject { ["option_id"] = opt.Id };
            if (q["option_value"] != null) r["option_value_id"] = OptionValue(p, name, q["option_value"]);
            return Reply(0, "", r);
        }

        private JObject OptionValueAdd(NameValueCollection q)
        {
            var p = Products.FirstOrDefault(x => x.Id == q["product_id"]);
            if (p == null) return Reply(112, "Product not found", null);
            string name = q["description"];
            if (p.Options.All(o => o.Name != name)) return Reply(112, $"Option '{name}' not found", null);
            return Reply(0, "", new JObject { ["option_value_id"] = OptionValue(p, name, q["option_value"]) });
        }

        private string OptionValue(A2cProduct p, string optionName, string value)
        {
            var opt = p.Options.FirstOrDefault(o => o.Name == optionName);
            if (opt == null) { opt = new A2cOption { Id = NewId(), Name = optionName, Type = "select" }; p.Options.Add(opt); }
            var existing = opt.Values.FirstOrDefault(v => v.Value == value);
            if (existing.Key != null) return existing.Key;
            string id = NewId();
            opt.Values.Add(new KeyValuePair<string, string>(id, value));
            return id;
        }

        // ---- JSON of the stored data ----

        private static decimal Dec(string s) => string.IsNullOrEmpty(s) ? 0m : decimal.Parse(s, NumberStyles.Any, CultureInfo.InvariantCulture);
        private static string Ts(DateTime d) => d.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
        private static JObject TsJson(DateTime d) => new JObject { ["value"] = Ts(d), ["format"] = "Y-m-d\\TH:i:s" };

        private static JToken OptionJson10(A2cOption o) =>
            new JObject { ["id"] = o.Id, ["name"] = o.Name, ["type"] = o.Type,
                ["option_value"] = new JArray(new JObject { ["value"] = new JArray(o.Values.Select(v => new JObject { ["id"] = v.Key, ["value"] = v.Value })) }) };

        private static JToken OptionJson11(A2cOption o) =>
            new JObject { ["id"] = o.Id, ["name"] = o.Name, ["type"] = o.Type,
                ["option_items"] = new JArray(o.Values.Select(v => new JObject { ["id"] = v.Key, ["name"] = v.Value })) };

        private static JArray CombinationJson(A2cProduct p, A2cVariant v) =>
            new JArray(v.Combination.Select(kv =>
            {
                var opt = p.Options.FirstOrDefault(o => o.Name == kv.Key);
                var valId = opt?.Values.FirstOrDefault(x => x.Value == kv.Value).Key;
                return new JObject { ["option_id"] = opt?.Id, ["option_value_id"] = valId, ["value_id"] = valId, ["name"] = kv.Key, ["value"] = kv.Value };
            }));

        private static JObject VariantJson(A2cProduct p, A2cVariant v) =>
            new JObject { ["id"] = v.Id, ["name"] = v.Name, ["u_sku"] = v.Sku, ["u_model"] = v.Model, ["quantity"] = v.Quantity,
                ["modified_at"] = TsJson(v.Modified), ["combinations"] = new JArray(new JObject { ["combination"] = CombinationJson(p, v) }) };

        private static JObject ChildJson(A2cProduct p, A2cVariant v) =>
            new JObject { ["id"] = v.Id, ["parent_id"] = p.Id, ["sku"] = v.Sku, ["u_model"] = v.Model, ["name"] = v.Name, ["quantity"] = v.Quantity,
                ["modified_at"] = TsJson(v.Modified), ["combination"] = CombinationJson(p, v) };

        private static JObject ProductJson(A2cProduct p, bool v11)
        {
            return new JObject
            {
                ["id"] = p.Id, ["name"] = p.Name, ["u_model"] = p.Model, ["u_sku"] = p.Sku, ["description"] = p.Description,
                ["type"] = p.Type, ["price"] = p.Price, ["cost_price"] = p.CostPrice, ["quantity"] = p.Quantity,
                ["manufacturer"] = p.Manufacturer, ["modified_at"] = TsJson(p.Modified),
                ["images"] = new JArray(p.Images.Select(i => new JObject { ["id"] = i.Id, ["file_name"] = i.Name, ["type"] = i.Type, ["http_path"] = i.Url ?? "" })),
                ["product_options"] = v11 ? new JArray(p.Options.Select(OptionJson11))
                                          : new JArray(new JObject { ["option"] = new JArray(p.Options.Select(OptionJson10)) }),
                ["product_variants"] = new JArray(new JObject { ["product_variant"] = new JArray(p.Variants.Select(v => VariantJson(p, v))) }),
            };
        }

        private static JToken AttributeJson(KeyValuePair<string, string> a) =>
            new JObject { ["attribute_id"] = a.Key, ["code"] = a.Key, ["name"] = a.Key, ["type"] = "text",
                ["values"] = new JArray(new JObject { ["id"] = a.Value, ["name"] = a.Value, ["value"] = a.Value }) };

        private static JToken ShipmentJson(A2cShipment s) =>
            new JObject { ["id"] = s.Id, ["shipment_provider"] = s.Provider,
                ["tracking_numbers"] = new JArray(s.TrackingNumbers.Select(t => new JObject { ["tracking_number"] = t, ["carrier_id"] = s.Provider })) };

        private static JObject OrderJson(A2cOrder o, bool v11)
        {
            decimal subtotal = o.Lines.Sum(l => l.Price * l.Quantity);
            JObject Address() => new JObject { ["first_name"] = o.FirstName, ["last_name"] = o.LastName, ["address1"] = o.Address1, ["address2"] = o.Address2,
                ["city"] = o.City, ["postcode"] = o.PostCode, ["state"] = new JObject { ["code"] = o.State } };
            var j = new JObject
            {
                ["id"] = o.Id, ["order_id"] = o.OrderId,
                ["status"] = new JObject { ["id"] = o.Status, ["name"] = o.Status },
                ["create_at"] = TsJson(o.Created),
                ["modified_at"] = TsJson(o.Modified),
                ["customer"] = new JObject { ["id"] = o.CustomerId, ["email"] = o.Email, ["first_name"] = o.FirstName, ["last_name"] = o.LastName },
                ["shipping_address"] = Address(), ["billing_address"] = Address(),
                ["totals"] = new JObject { ["subtotal"] = subtotal, ["tax"] = o.Tax, ["shipping"] = o.Shipping, ["total"] = subtotal + o.Tax + o.Shipping },
                ["additional_fields"] = new JObject
                {
                    ["financial_status"] = o.FinancialStatus, ["fulfillment_status"] = o.FulfillmentStatus,
                    ["fulfillments"] = new JArray(o.Shipments.Select(s => new JObject { ["id"] = s.Id, ["status"] = "success", ["tracking_number"] = s.TrackingNumbers.FirstOrDefault() })),
                },
                ["order_products"] = new JArray(o.Lines.Select(l => new JObject
                {
                    ["order_product_id"] = l.OrderProductId, ["product_id"] = l.ProductId, ["variant_id"] = l.VariantId, ["price"] = l.Price,
                    ["quantity"] = l.Quantity, ["total_price"] = l.Price * l.Quantity, ["tax_percent"] = l.TaxPercent,
                    ["tax_value"] = Math.Round(l.Price * l.Quantity * l.TaxPercent / 100m, 2),
                })),
            };
            return j;
        }
    }
}
