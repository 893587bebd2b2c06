// Local stand-in for the AspDotNetStorefront import web service (SOAP 1.1 DoIt, DoItUsernamePwd,
// DoItWSE3 as AspDotNetStorefrontImportWebService calls them), bound to 127.0.0.1 only. It applies
// the AspDotNetStorefrontImport requests WelvoliaXmlBuilder makes (Get, GetProduct, Transaction
// with Product Add/Update and Variant Add/Update, Entity Add, OrderManagement MarkAsShipped) to the
// rows it holds, and answers with an AspDotNetStorefrontImportResult document.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace StandInServers
{
    public sealed class StorefrontSoapServer : IDisposable
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ns = "http://www.aspdotnetstorefront.com/";
        private readonly HttpListener _listener = new HttpListener();
        private readonly object _lock = new object();
        private int _nextId = 1000;

        /// <summary>Rows by table name ("Product", "Orders", "Manufacturer", "ShippingMethod", ...): one element each,
        /// keys and fields as attributes or child elements; products hold Variants/Variant elements.</summary>
        public Dictionary<string, List<XElement>> Tables { get; } = new Dictionary<string, List<XElement>>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Accepted logins (e-mail, password) for DoIt and DoItUsernamePwd.</summary>
        public Dictionary<string, string> Users { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>The import request strings received.</summary>
        public List<string> Requests { get; } = new List<string>();

        public string Url { get; }

        public StorefrontSoapServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            Url = $"http://127.0.0.1:{port}/ipx.asmx";
            _listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public List<XElement> Table(string name)
        {
            lock (_lock)
            {
                if (!Tables.TryGetValue(name, out var rows)) Tables[name] = rows = new List<XElement>();
                return rows;
            }
        }

        private void Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = _listener.GetContext(); } catch { return; }
                try { Handle(ctx); }
                catch (Exception ex) { Write(ctx, 500, new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message))); }
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            XDocument envelope;
            using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) envelope = XDocument.Parse(reader.ReadToEnd());
            XElement call = envelope.Root.Element(Soap + "Body").Elements().First();
            string op = call.Name.LocalName;
            string email = (string)call.Element(Ns + "AuthenticationEMail");
            string password = (string)call.Element(Ns + "AuthenticationPassword");
            string input = (string)call.Element(Ns + "XmlInputRequestString") ?? "";

            XElement result;
            lock (_lock)
            {
                Requests.Add(input);
                // DoItWSE3 carries its login in a WS-Security header, which no caller sends: it is refused like a bad login.
                bool loggedIn = op != "DoItWSE3" && email != null && Users.TryGetValue(email, out var pwd) && pwd == password;
                result = new XElement("AspDotNetStorefrontImportResult", new XAttribute("Version", "1.0"), new XAttribute("DateTime", DateTime.Now.ToString("s")));
                if (!loggedIn) result.Add(Status(new XElement("Authentication"), false, "Invalid login"));
                else foreach (XElement command in XElement.Parse(input).Elements()) Apply(command, result);
            }
            Write(ctx, 200, new XElement(Ns + (op + "Response"), new XElement(Ns + (op + "Result"), result.ToString(SaveOptions.DisableFormatting))));
        }

        private void Apply(XElement command, XElement result)
        {
            switch (command.Name.LocalName)
            {
                case "Transaction":
                    foreach (XElement inner in command.Elements()) Apply(inner, result);
                    return;
                case "Get":
                    {
                        var reply = Echo(command);
                        var criteria = command.Element("Criteria")?.Attributes().ToList() ?? new List<XAttribute>();
                        bool variants = (string)command.Attribute("IncludeVariants") == "true";
                        foreach (XElement row in Table((string)command.Attribute("Table")).Where(r => criteria.All(c => string.Equals(Field(r, c.Name.LocalName), c.Value, StringComparison.OrdinalIgnoreCase))))
                            reply.Add(Copy(row, variants));
                        result.Add(Status(reply, true, null));
                        return;
                    }
                case "GetProduct":
                    {
                        var product = Find("Product", (string)command.Attribute("ID"));
                        var reply = Status(Echo(command), product != null, product == null ? "Product not found" : null);
                        if (product != null) reply.Add(Copy(product, (string)command.Attribute("IncludeVariants") == "true"));
                        result.Add(reply);
                        return;
                    }
                case "Product":
                    result.Add(SaveRow("Product", command));
                    return;
                case "Entity":
                    {
                        string type = (string)command.Attribute("EntityType");
                        if ((string)command.Attribute("Action") != "Add") { result.Add(Status(Echo(command), false, "Unsupported action")); return; }
                        var row = new XElement(type, new XAttribute("ID", ++_nextId), command.Elements().Select(e => new XElement(e)));
                        Table(type).Add(row);
                        result.Add(Status(Echo(command, (string)row.Attribute("ID")), true, null));
                        return;
                    }
                case "OrderManagement":
                    {
                        var order = Table("Orders").FirstOrDefault(o => Field(o, "OrderNumber") == (string)command.Attribute("OrderNumber"));
                        if ((string)command.Attribute("Action") != "MarkAsShipped" || order == null) { result.Add(Status(Echo(command), false, order == null ? "Order not found" : "Unsupported action")); return; }
                        SetField(order, "ShippedOn", DateTime.Now.ToString("s"));
                        SetField(order, "ShippingTrackingNumber", (string)command.Attribute("TrackingNumber") ?? "");
                        if (command.Attribute("ShippedCarrier") != null) SetField(order, "ShippedVIA", (string)command.Attribute("ShippedCarrier"));
                        SetField(order, "IsNew", "0");
                        result.Add(Status(Echo(command), true, null));
                        return;
                    }
            }
            result.Add(Status(Echo(command), false, "Unsupported command"));
        }

        /// <summary>Adds or updates a product (or, nested, a variant) from its Add/Update element.</summary>
        private XElement SaveRow(string table, XElement command, XElement parent = null)
        {
            string action = (string)command.Attribute("Action");
            string id = (string)command.Attribute("ID");
            XElement row = parent == null ? Find(table, id) : parent.Element("Variants")?.Elements("Variant").FirstOrDefault(v => (string)v.Attribute("ID") == id);
            if (action == "Add")
            {
                row = new XElement(table, new XAttribute("ID", ++_nextId), new XAttribute("GUID", Guid.NewGuid().ToString()));
                if (parent == null) Table(table).Add(row);
                else { if (parent.Element("Variants") == null) parent.Add(new XElement("Variants")); parent.Element("Variants").Add(row); }
            }
            else if (action != "Update" || row == null)
                return Status(Echo(command), false, row == null ? table + " not found" : "Unsupported action");

            var reply = Echo(command, (string)row.Attribute("ID"));
            foreach (XElement field in command.Elements())
            {
                if (field.Name.LocalName == "Variants")
                    foreach (XElement variant in field.Elements("Variant")) reply.Add(SaveRow("Variant", variant, row));
                else
                {
                    row.Element(field.Name)?.Remove();
                    row.Add(new XElement(field));
                }
            }
            return Status(reply, !reply.Elements().Any(e => (string)e.Attribute("Status") == "Error"), null);
        }

        private XElement Find(string table, string id) => Table(table).FirstOrDefault(r => (string)r.Attribute("ID") == id);

        private static string Field(XElement row, string name) =>
            (string)row.Attributes().FirstOrDefault(a => string.Equals(a.Name.LocalName, name, StringComparison.OrdinalIgnoreCase))
            ?? (string)row.Elements().FirstOrDefault(e => string.Equals(e.Name.LocalName, name, StringComparison.OrdinalIgnoreCase));

        private static void SetField(XElement row, string name, string value)
        {
            if (row.Attribute(name) != null) row.SetAttributeValue(name, value);
            else row.SetElementValue(name, value);
        }

        private static XElement Copy(XElement row, bool includeVariants)
        {
            var copy = new XElement(row);
            if (!includeVariants) copy.Element("Variants")?.Remove();
            return copy;
        }

        private static XElement Echo(XElement command, string id = null)
        {
            var echo = new XElement(command.Name, command.Attributes().Select(a => new XAttribute(a)));
            if (id != null) echo.SetAttributeValue("ID", id);
            return echo;
        }

        private static XElement Status(XElement reply, bool ok, string message)
        {
            reply.SetAttributeValue("Status", ok ? "OK" : "Error");
            if (message != null) reply.SetAttributeValue("Message", message);
            return reply;
        }

        private static void Write(HttpListenerContext ctx, int status, XElement bodyContent)
        {
            var doc = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", bodyContent)));
            byte[] bytes = Encoding.UTF8.GetBytes(doc.Declaration + doc.ToString(SaveOptions.DisableFormatting));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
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
