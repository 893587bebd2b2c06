// Local stand-in for the Shift4 UTG payment gateway (the REST paths Shift4_Base.BuildUrl makes:
// api/rest/v1/transactions|giftcards|tokens|credentials/...), bound to 127.0.0.1 only. A plain
// billing stand-in: every sale, refund, gift card, token and access-token call is answered
// declined unless a test's own call sets Approve. It keeps the invoices and gift cards it answered.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServers
{
    public sealed class Shift4Server : IDisposable
    {
        private const string PathPrefix = "/api/rest/v1/";
        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();

        /// <summary>Declined unless set by a test.</summary>
        public bool Approve { get; set; }
        /// <summary>Answers by invoice number (looked up by transactions/invoice, removed by a void).</summary>
        public Dictionary<string, JObject> Invoices { get; } = new Dictionary<string, JObject>();
        /// <summary>Gift card balances by card token; the card at a terminal by terminal id.</summary>
        public Dictionary<string, decimal> GiftCards { get; } = new Dictionary<string, decimal>();
        public Dictionary<string, string> CardAtTerminal { get; } = new Dictionary<string, string>();
        /// <summary>"METHOD path AccessToken=token body" of every request received.</summary>
        public List<string> Requests { get; } = new List<string>();

        public string Host => "127.0.0.1";
        public int Port { get; }

        public Shift4Server()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            _listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        private void Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); } catch { return; }
                try { Handle(ctx); }
                catch (Exception ex) { Write(ctx, 500, Failure("500", ex.Message)); }
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            string body;
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            JObject req = string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);
            string invoice = ctx.Request.Headers["Invoice"]?.Trim() ?? (string)req.SelectToken("transaction.invoice");
            string terminal = (string)req.SelectToken("device.terminalId") ?? "";
            decimal total = (decimal?)req.SelectToken("amount.total") ?? 0m;

            lock (_lock)
            {
                // The AccessToken header is only recorded here and never checked against the
                // tokens handed out, unlike the real gateway, which refuses calls without a valid
                // access token.
                Requests.Add($"{ctx.Request.HttpMethod} {path} AccessToken={ctx.Request.Headers["AccessToken"]} {body}");
                if (!path.StartsWith(PathPrefix)) { Write(ctx, 404, Failure("404", "Unknown path")); return; }
                string op = path.Substring(PathPrefix.Length).TrimEnd('/').ToLowerInvariant();

                if (op == "transactions/invoice")
                {
                    if (!Invoices.TryGetValue(invoice ?? "", out var found)) { Write(ctx, 404, Failure("9815", "Invoice Not Found " + invoice)); return; }
                    if (ctx.Request.HttpMethod == "DELETE")
                    {
                        Invoices.Remove(invoice);
                        found = (JObject)found.DeepClone();
                        found["transaction"]["responseCode"] = "A";
                        found["transaction"]["saleFlag"] = "C";
                    }
                    Write(ctx, 200, Wrap(found));
                    return;
                }
                if (op == "credentials/accesstoken")
                {
                    if (!Approve) { Write(ctx, 401, Failure("401", "Access token refused")); return; }
                    Write(ctx, 200, Wrap(new JObject { ["dateTime"] = req["dateTime"], ["credential"] = new JObject { ["accessToken"] = Guid.NewGuid().ToString("D").ToUpperInvariant() } }));
                    return;
                }

                var result = new JObject
                {
                    ["dateTime"] = req["dateTime"],
                    ["amount"] = new JObject { ["total"] = Approve ? total : 0m },
                    ["device"] = new JObject { ["terminalId"] = terminal },
                    ["transaction"] = new JObject { ["invoice"] = invoice, ["responseCode"] = Approve ? "A" : "D" },
                };
                if (Approve) result["transaction"]["authorizationCode"] = "A" + (Invoices.Count + 1).ToString("00000");
                else result["transaction"]["hostResponse"] = new JObject { ["reasonCode"] = "05", ["reasonDescription"] = "DECLINED" };

                if (Approve)
                {
                    string token = (string)req.SelectToken("card.token.value");
                    CardAtTerminal.TryGetValue(terminal, out var card);
                    switch (op)
                    {
                        case "transactions/sale":
                        case "transactions/refund":
                            result["transaction"]["saleFlag"] = op.EndsWith("sale") ? "S" : "C";
                            break;
                        case "tokens/add":
                            result["card"] = new JObject { ["token"] = new JObject { ["value"] = Guid.NewGuid().ToString("N").Substring(0, 16) } };
                            break;
                        case "giftcards/activate":
                            card = Guid.NewGuid().ToString("N").Substring(0, 16);
                            CardAtTerminal[terminal] = card;
                            GiftCards[card] = total;
                            break;
                        case "giftcards/reload": if (card != null) GiftCards[card] += total; break;
                        case "giftcards/allocate": if (card != null) GiftCards[card] -= Math.Min(total, GiftCards[card]); break;
                        case "giftcards/cashout": case "giftcards/deactivate": if (card != null) GiftCards[card] = 0m; break;
                        case "giftcards/cancel": card = token; break;
                        case "giftcards/balance": case "giftcards/reactivate": break;
                        default: Write(ctx, 404, Failure("404", "Unknown path")); return;
                    }
                    if (op.StartsWith("giftcards/"))
                    {
                        if (card == null || !GiftCards.ContainsKey(card)) { Write(ctx, 400, Failure("9961", "Card not on file")); return; }
                        if (op == "giftcards/cancel") GiftCards.Remove(card);
                        result["card"] = new JObject { ["token"] = new JObject { ["value"] = card }, ["balance"] = new JObject { ["amount"] = GiftCards.TryGetValue(card, out var b) ? b : 0m } };
                    }
                }
                if (!string.IsNullOrEmpty(invoice)) Invoices[invoice] = result;
                Write(ctx, 200, Wrap(result));
            }
        }

        private static string Wrap(JObject result) => new JObject { ["result"] = new JArray(result) }.ToString(Formatting.None);

        private static string Failure(string code, string text) =>
            Wrap(new JObject { ["error"] = new JObject { ["primaryCode"] = code, ["shortText"] = text, ["longText"] = text, ["severity"] = "Error" } });

        private static void Write(HttpListenerContext ctx, int status, string json)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(json);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        public void Dispose()
        {
            try { _listener.Stop(); _listener.Close(); } catch { }
        }
    }
}
