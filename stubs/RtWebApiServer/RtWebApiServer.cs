// Local stand-in for the product's central web API (the server RT_Web_Api_Utility calls), bound to
// 127.0.0.1 only. It answers the paths the utility uses from the data it holds. It is also the
// licence server: every licence answer refuses (validLicense false, no trial, licensed-machine
// update refused); no key, setting or date changes that.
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
    public sealed class RtWebApiServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;
        private readonly object _lock = new object();

        /// <summary>Lookup lists answered to GET, by path (e.g. "/TenderTypes").</summary>
        public Dictionary<string, JArray> Lists { get; } = new Dictionary<string, JArray>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Companies by client id.</summary>
        public Dictionary<string, JObject> Companies { get; } = new Dictionary<string, JObject>();
        /// <summary>Workstations (workstationId, clientId, workstationName, machineName, inventoryGroupId, isTablet).</summary>
        public List<JObject> Workstations { get; } = new List<JObject>();
        /// <summary>Per-client rows for AppPermissions, InventoryGroups and Layouts.</summary>
        public Dictionary<string, JArray> AppPermissions { get; } = new Dictionary<string, JArray>();
        public Dictionary<string, JArray> InventoryGroups { get; } = new Dictionary<string, JArray>();
        public Dictionary<string, JArray> Layouts { get; } = new Dictionary<string, JArray>();
        public Dictionary<string, JObject> AwsS3Settings { get; } = new Dictionary<string, JObject>();
        /// <summary>The inventory group each client last chose through update-invGroup.</summary>
        public Dictionary<string, long> CurrentInventoryGroup { get; } = new Dictionary<string, long>();
        /// <summary>Database update scripts (Id, Name, ScriptType: 0 table, 1 view, 2 stored procedure, ScriptPayload, AllowAlpha, AllowBeta, AllowProd).</summary>
        public List<JObject> DbUpdateScripts { get; } = new List<JObject>();
        /// <summary>"METHOD /path" of every request received.</summary>
        public List<string> Requests { get; } = new List<string>();

        public string BaseUrl { get; }

        public RtWebApiServer()
        {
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

        private void Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); } catch { return; }
                try { Handle(ctx); }
                catch (Exception ex) { Write(ctx, 500, JsonConvert.SerializeObject(new { error = ex.Message })); }
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            string body;
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            JObject req = string.IsNullOrWhiteSpace(body) ? new JObject() : JObject.Parse(body);
            string clientId = (string)req["clientId"] ?? (string)req["client_Id"] ?? (string)req["ClientId"];

            lock (_lock)
            {
                Requests.Add(ctx.Request.HttpMethod + " " + path);
                if (ctx.Request.HttpMethod == "GET")
                {
                    if (Lists.TryGetValue(path, out var list)) Write(ctx, 200, list.ToString());
                    else Write(ctx, 404, "[]");
                    return;
                }
                switch (path.ToLowerInvariant())
                {
                    case "/workstations/info":
                        {
                            var ws = Workstations.FirstOrDefault(w => (string)w["clientId"] == clientId && (string)w["workstationName"] == (string)req["workstationName"]);
                            if (ws == null)
                            {
                                ws = new JObject { ["workstationId"] = Workstations.Count + 1, ["clientId"] = clientId, ["workstationName"] = req["workstationName"], ["inventoryGroupId"] = 0, ["isTablet"] = req["isTablet"] };
                                Workstations.Add(ws);
                            }
                            Write(ctx, 200, Refused(ws).ToString());
                            return;
                        }
                    case "/workstations/update-licensed-machine":
                        {
                            // The licensed machine is never changed: the answer is a refusal.
                            var ws = Workstations.FirstOrDefault(w => (string)w["clientId"] == clientId && (string)w["workstationName"] == (string)req["workstationName"]);
                            Write(ctx, 403, Refused(ws ?? new JObject { ["clientId"] = clientId, ["workstationName"] = req["workstationName"] }).ToString());
                            return;
                        }
                    case "/workstations/by-store":
                        Write(ctx, 200, new JArray(Workstations.Where(w => (string)w["clientId"] == clientId && (int)w["inventoryGroupId"] == (int)req["inventoryGroupId"]).Select(Refused)).ToString());
                        return;
                    case "/apppermissions/info": WriteFor(ctx, AppPermissions, clientId); return;
                    case "/inventorygroups/all-inventory-groups": WriteFor(ctx, InventoryGroups, clientId); return;
                    case "/layouts/get-all": WriteFor(ctx, Layouts, clientId); return;
                    case "/inventorygroups/update-invgroup":
                        if (!InventoryGroups.TryGetValue(clientId ?? "", out var groups) || !groups.Any(g => (long)g["Id"] == (long)req["invGroupId"])) { Write(ctx, 404, "false"); return; }
                        CurrentInventoryGroup[clientId] = (long)req["invGroupId"];
                        Write(ctx, 200, "true");
                        return;
                    case "/awss3/get-settings":
                        if (AwsS3Settings.TryGetValue(clientId ?? "", out var s3)) Write(ctx, 200, s3.ToString());
                        else Write(ctx, 401, "");
                        return;
                    case "/companies/company-info":
                        if (Companies.TryGetValue(clientId ?? "", out var company)) Write(ctx, 200, company.ToString());
                        else Write(ctx, 404, "null");
                        return;
                    case "/companies/update-connection":
                        if (!Companies.TryGetValue(clientId ?? "", out var target)) { Write(ctx, 404, "false"); return; }
                        target["ConnectionString"] = req["connectionString"];
                        Write(ctx, 200, "true");
                        return;
                    case "/dbupdatescripts/get-scripts":
                        {
                            bool alpha = (bool?)req["isAlpha"] ?? false, beta = (bool?)req["isBeta"] ?? false, prod = (bool?)req["isProd"] ?? false;
                            // Only scripts past the last id the client applied of their kind (ScriptType 0 table, 1 view, 2 stored procedure).
                            int[] last = { (int?)req["lastTableUpdateId"] ?? 0, (int?)req["lastViewUpdateId"] ?? 0, (int?)req["lastStoredProcUpdateId"] ?? 0 };
                            var scripts = DbUpdateScripts.Where(s => (alpha && (bool)s["AllowAlpha"]) || (beta && (bool)s["AllowBeta"]) || (prod && (bool)s["AllowProd"]))
                                .Where(s => (int)s["Id"] > last[(int)s["ScriptType"]]);
                            Write(ctx, 200, new JArray(scripts).ToString());
                            return;
                        }
                }
                Write(ctx, 404, "");
            }
        }

        /// <summary>The workstation's own fields with every licence flag refused.</summary>
        private static JObject Refused(JObject ws)
        {
            var r = (JObject)ws.DeepClone();
            r["validLicense"] = false;
            r["isTrialLicense"] = false;
            r["trialStartDate"] = null;
            r["trialEndDate"] = null;
            r["licenseToken"] = null;
            r["poS_Enabled"] = false;
            r["hO_Enabled"] = false;
            return r;
        }

        private static void WriteFor(HttpListenerContext ctx, Dictionary<string, JArray> rows, string clientId)
        {
            if (rows.TryGetValue(clientId ?? "", out var list)) Write(ctx, 200, list.ToString());
            else Write(ctx, 401, "[]");
        }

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
