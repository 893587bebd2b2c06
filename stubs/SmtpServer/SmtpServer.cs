// Local stand-in for the SMTP server RtEmail sends through, bound to 127.0.0.1 only. It speaks
// plain SMTP (EHLO/HELO, AUTH PLAIN and LOGIN against the logins it holds, MAIL, RCPT, DATA, RSET,
// NOOP, QUIT; no STARTTLS), refuses mail before a login, and writes each accepted message as an
// .eml file into its folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandInServers
{
    public sealed class SmtpServer : IDisposable
    {
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly object _lock = new object();

        /// <summary>Accepted logins (user name, password).</summary>
        public Dictionary<string, string> Users { get; } = new Dictionary<string, string>();
        /// <summary>Folder the accepted messages are written to.</summary>
        public string MailFolder { get; }
        /// <summary>Paths of the message files written, in order.</summary>
        public List<string> Messages { get; } = new List<string>();

        public string Host => "127.0.0.1";
        public int Port { get; }

        public SmtpServer(string mailFolder)
        {
            MailFolder = mailFolder;
            Directory.CreateDirectory(mailFolder);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); } catch { return; }
                new Thread(() => { try { Session(client); } catch (IOException) { } catch (ObjectDisposedException) { } finally { client.Close(); } }) { IsBackground = true }.Start();
            }
        }

        private void Session(TcpClient client)
        {
            var stream = client.GetStream();
            var reader = new StreamReader(stream, Encoding.UTF8);
            var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
            bool authenticated = false;
            string from = null;
            var to = new List<string>();
            writer.WriteLine("220 127.0.0.1 ESMTP stand-in ready");
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string verb = line.Split(' ')[0].ToUpperInvariant();
                string arg = line.Length > verb.Length ? line.Substring(verb.Length).Trim() : "";
                switch (verb)
                {
                    // RFC 5321 has a server reset the mail transaction on an EHLO given
                    // mid-session, as RSET does; here EHLO and HELO keep any sender and recipients
                    // already given.
                    case "EHLO":
                        writer.WriteLine("250-127.0.0.1");
                        writer.WriteLine("250 AUTH PLAIN LOGIN");
                        break;
                    case "HELO": writer.WriteLine("250 127.0.0.1"); break;
                    // RFC 4954 has a server refuse a second AUTH after a successful one with 503;
                    // here AUTH is run again every time, and a failed retry clears the earlier
                    // login.
                    case "AUTH":
                        {
                            string[] parts = arg.Split(' ');
                            string user, password;
                            if (parts[0].ToUpperInvariant() == "PLAIN")
                            {
                                if (parts.Length < 2) { writer.WriteLine("334 "); parts = new[] { "PLAIN", reader.ReadLine() }; }
                                string[] fields = Decode(parts[1]).Split('\0');
                                user = fields.Length == 3 ? fields[1] : null;
                                password = fields.Length == 3 ? fields[2] : null;
                            }
                            else if (parts[0].ToUpperInvariant() == "LOGIN")
                            {
                                if (parts.Length < 2) { writer.WriteLine("334 VXNlcm5hbWU6"); user = Decode(reader.ReadLine()); }
                                else user = Decode(parts[1]);
                                writer.WriteLine("334 UGFzc3dvcmQ6");
                                password = Decode(reader.ReadLine());
                            }
                            else { writer.WriteLine("504 5.5.4 Unrecognized authentication type"); break; }
                            // A "*" answer to a 334 prompt cancels the exchange with 501 under RFC
                            // 4954; here it is decoded like any other answer instead.
                            lock (_lock) authenticated = user != null && Users.TryGetValue(user, out var known) && known == password;
                            writer.WriteLine(authenticated ? "235 2.7.0 Authentication successful" : "535 5.7.8 Authentication credentials invalid");
                            break;
                        }
                    case "MAIL":
                        if (!authenticated) { writer.WriteLine("530 5.7.0 Authentication required"); break; }
                        from = Address(arg);
                        to.Clear();
                        writer.WriteLine("250 2.1.0 Ok");
                        break;
                    case "RCPT":
                        if (from == null) { writer.WriteLine("503 5.5.1 Need MAIL command"); break; }
                        to.Add(Address(arg));
                        writer.WriteLine("250 2.1.5 Ok");
                        break;
                    case "DATA":
                        {
                            if (from == null || to.Count == 0) { writer.WriteLine("503 5.5.1 Need RCPT command"); break; }
                            writer.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                            var text = new StringBuilder();
                            while ((line = reader.ReadLine()) != null && line != ".")
                                text.Append(line.StartsWith(".") ? line.Substring(1) : line).Append("\r\n");
                            string id = DateTime.UtcNow.ToString("yyyyMMddHHmmssfff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
                            string path = Path.Combine(MailFolder, id + ".eml");
                            // The text is stored as sent, without the Received trace line RFC 5321
                            // has a server put at the top of the message.
                            File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
                            lock (_lock) Messages.Add(path);
                            from = null;
                            to.Clear();
                            writer.WriteLine("250 2.0.0 Ok: queued as " + id);
                            break;
                        }
                    case "RSET": from = null; to.Clear(); writer.WriteLine("250 2.0.0 Ok"); break;
                    case "NOOP": writer.WriteLine("250 2.0.0 Ok"); break;
                    case "QUIT": writer.WriteLine("221 2.0.0 Bye"); return;
                    default: writer.WriteLine("502 5.5.2 Command not implemented"); break;
                }
            }
        }

        private static string Decode(string base64)
        {
            try { return Encoding.UTF8.GetString(Convert.FromBase64String(base64 ?? "")); }
            catch (FormatException) { return ""; }
        }

        private static string Address(string arg)
        {
            int start = arg.IndexOf('<'), end = arg.IndexOf('>');
            return start >= 0 && end > start ? arg.Substring(start + 1, end - start - 1) : arg;
        }

        public void Dispose()
        {
            try { _listener.Stop(); } catch { }
        }
    }
}
