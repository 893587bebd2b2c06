// Local stand-in for the Retail Orbit upload service (api/shuttle/upload), bound to 127.0.0.1 only.
// It takes the multipart form src/Utilities/RetailOrbitUtility.cs posts (file "f", client code "u",
// client guid "p"), checks the client's credentials and keeps each accepted upload in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RetailOrbitServer
{
    public sealed class RetailOrbitUpload
    {
        public string ClientCode, FileName;
        public byte[] Content;
        public DateTime Received;
        public string Text => Encoding.UTF8.GetString(Content);
    }

    public sealed class RetailOrbitServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Thread _thread;

        public readonly object Sync = new object();
        /// <summary>Client code → client guid of the accounts this service knows.</summary>
        public Dictionary<string, string> Clients { get; } = new Dictionary<string, string>();
        public List<RetailOrbitUpload> Uploads { get; } = new List<RetailOrbitUpload>();
        /// <summary>http://127.0.0.1:port/</summary>
        public string BaseUrl { get; }
        public string UploadUrl => BaseUrl + "api/shuttle/upload";

        public RetailOrbitServer()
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
                catch (Exception ex) { try { Write(ctx, 500, false, ex.Message); } catch { } }
            }
        }

        private static void Write(HttpListenerContext ctx, int status, bool success, string message, JObject extra = null)
        {
            var o = new JObject { ["success"] = success, ["message"] = message };
            if (extra != null) o.Merge(extra);
            byte[] data = Encoding.UTF8.GetBytes(o.ToString(Formatting.None));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = data.Length;
            ctx.Response.OutputStream.Write(data, 0, data.Length);
            ctx.Response.OutputStream.Close();
        }

        private void Handle(HttpListenerContext ctx)
        {
            if (ctx.Request.Url.AbsolutePath.TrimEnd('/') != "/api/shuttle/upload") { Write(ctx, 404, false, "Not found"); return; }
            if (ctx.Request.HttpMethod != "POST") { Write(ctx, 405, false, "POST only"); return; }
            var m = Regex.Match(ctx.Request.ContentType ?? "", "boundary=\"?([^\";]+)\"?");
            if (!ctx.Request.ContentType.StartsWith("multipart/form-data") || !m.Success) { Write(ctx, 400, false, "multipart/form-data expected"); return; }

            byte[] raw;
            using (var ms = new MemoryStream()) { ctx.Request.InputStream.CopyTo(ms); raw = ms.ToArray(); }
            var parts = ParseMultipart(raw, m.Groups[1].Value);

            parts.TryGetValue("u", out var u);
            parts.TryGetValue("p", out var p);
            string code = u == null ? null : Encoding.UTF8.GetString(u.Item2);
            string guid = p == null ? null : Encoding.UTF8.GetString(p.Item2);
            lock (Sync)
            {
                if (code == null || !Clients.TryGetValue(code, out var known) || !string.Equals(known, guid, StringComparison.OrdinalIgnoreCase))
                {
                    Write(ctx, 401, false, "Invalid client code or key");
                    return;
                }
                if (!parts.TryGetValue("f", out var f) || f.Item1 == null || f.Item2.Length == 0)
                {
                    Write(ctx, 400, false, "No file uploaded");
                    return;
                }
                var up = new RetailOrbitUpload { ClientCode = code, FileName = f.Item1, Content = f.Item2, Received = DateTime.Now };
                Uploads.Add(up);
                int lines = up.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).Length;
                Write(ctx, 200, true, "File received", new JObject { ["file"] = up.FileName, ["bytes"] = up.Content.Length, ["lines"] = lines });
            }
        }

        /// <summary>Field name → (file name or null, bytes).</summary>
        private static Dictionary<string, Tuple<string, byte[]>> ParseMultipart(byte[] raw, string boundary)
        {
            var result = new Dictionary<string, Tuple<string, byte[]>>();
            var latin = Encoding.GetEncoding(28591); // one char per byte
            string all = latin.GetString(raw);
            string delim = "--" + boundary;
            foreach (var section in all.Split(new[] { delim }, StringSplitOptions.None))
            {
                int headEnd = section.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (headEnd < 0) continue;
                string head = section.Substring(0, headEnd);
                string content = section.Substring(headEnd + 4);
                if (content.EndsWith("\r\n")) content = content.Substring(0, content.Length - 2);
                var name = Regex.Match(head, "name=\"?([^\";\r\n]+)\"?");
                if (!name.Success) continue;
                var file = Regex.Match(head, "filename=\"?([^\";\r\n]+)\"?");
                result[name.Groups[1].Value] = Tuple.Create(file.Success ? file.Groups[1].Value : null, latin.GetBytes(content));
            }
            return result;
        }
    }
}
