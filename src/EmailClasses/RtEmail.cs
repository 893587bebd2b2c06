/*
 * Builds one HTML email as soon as it is constructed and sends it over SMTP with MailKit,
 * reporting the outcome as an RtEmailResult instead of throwing. Each constructor copies the
 * server, port, encrypted credentials, IV and revocation flag from one of three config shapes,
 * then calls CreateMessage. An AddAttachment overload may then replace the body with one carrying
 * the stored HTML plus one attachment. SendAsync checks IsConfigured, connects, decrypts the
 * credentials, authenticates and sends, and updates Step as it goes so that a failure shows how
 * far it got.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using EntityServices.Models;
using EntityServices.ViewModels;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using RT2_5.Models;
using RT_FTP;
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace EntityServices.EmailClasses
{
    public class RtEmail : IDisposable
    {
        #region Constructors        
        /// <summary>
        /// Credentials stay encrypted in the fields until SendAsync runs. _htmlBody is kept so that
        /// AddAttachment can rebuild the body later.
        /// </summary>
        public RtEmail(EmailConfigViewModel config, EmailSubjectBodyInfo bodyInfo)
        {
            _smtpServer = config.SmtpServer;
            _smtpPort = config.SmtpPort;
            _usernameEncrypted = config.EncryptedUsername;
            _passwordEncrypted = config.EncryptedPassword;
            _ivEncrypted = config.AES_IV;
            _htmlBody = bodyInfo.Body;
            _checkCertificateRevocation = config.CheckCertificateRevocation;
            CreateMessage(config.SmtpEmailAddress, config.SmtpEmailFromName, bodyInfo.Address, bodyInfo.Subject, bodyInfo.Body);
        }
        /// <summary>
        /// The SMTP settings come from EmailConfig, but the sender, recipient, subject and body
        /// come from the caller. SmtpUsername and SmtpPassword are stored as the encrypted values.
        /// </summary>
        public RtEmail(EmailConfig config, string fromEmail, string fromName, string toEmail, string subject, string htmlBody)
        {
            _smtpServer = config.SmtpServer;
            _smtpPort = config.SmtpPort;
            _usernameEncrypted = config.SmtpUsername;
            _passwordEncrypted = config.SmtpPassword;
            _ivEncrypted = config.AesIv;
            _htmlBody = htmlBody;
            _checkCertificateRevocation = config.CheckCertificateRevocation;
            CreateMessage(fromEmail, fromName, toEmail, subject, htmlBody);
        }
        /// <summary>
        /// This works like the EmailConfig overload, but reads its settings from
        /// RtEmailConfigViewModel, whose constructor turns CheckCertificateRevocation on by
        /// default.
        /// </summary>
        public RtEmail(RtEmailConfigViewModel config, string fromEmail, string fromName, string toEmail, string subject, string htmlBody)
        {
            _smtpServer = config.SmtpServer;
            _smtpPort = config.SmtpPort;
            _usernameEncrypted = config.UsernameEncrypted;
            _passwordEncrypted = config.PasswordEncrypted;
            _ivEncrypted = config.AES_IV;
            _htmlBody = htmlBody;
            _checkCertificateRevocation = config.CheckCertificateRevocation;
            CreateMessage(fromEmail, fromName, toEmail, subject, htmlBody);
        }
        /// <summary>
        /// Builds a message with one recipient, whose display name is empty. The body is a single
        /// html text part with no attachments.
        /// </summary>
        private void CreateMessage(string fromEmail, string fromName, string toEmail, string subject, string htmlBody)
        {
            _message = new MimeMessage();
            _message.From.Add(new MailboxAddress(fromName, fromEmail));
            _message.To.Add(new MailboxAddress("", toEmail));
            _message.Subject = subject;
            _message.Body = new TextPart("html") { Text = htmlBody };
        }
        #endregion
        #region Fields
        private string _smtpServer = null;
        private int _smtpPort = 0;
        /// <summary>
        /// Username, password and IV are Base64 strings that are only decoded in SendAsync. A
        /// malformed value raises FormatException there, and the general catch handles it.
        /// </summary>
        private string _usernameEncrypted = null;
        private string _passwordEncrypted = null;
        private string _ivEncrypted = null;
        private bool _checkCertificateRevocation = false;
        private string _htmlBody = null;
        private MimeMessage _message = null;

        #endregion
        #region Properties
        /// <summary>
        /// Only presence is checked, and in order: server, port, username, password, then IV. For
        /// example, a port of 0 gives false. Decryption is not attempted here.
        /// </summary>
        public bool IsConfigured
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_smtpServer)) return false;
                else if (_smtpPort <= 0) return false;
                else if (string.IsNullOrWhiteSpace(_usernameEncrypted)) return false;
                else if (string.IsNullOrWhiteSpace(_passwordEncrypted)) return false;
                else if (string.IsNullOrWhiteSpace(_ivEncrypted)) return false;
                else return true;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Every AddAttachment overload builds a fresh body from _htmlBody plus one attachment and
        /// replaces _message.Body. Calling it twice leaves only the second attachment.
        /// </summary>
        public void AddAttachment(string filePath)
        {
            var builder = new BodyBuilder();
            builder.HtmlBody = _htmlBody;
            builder.Attachments.Add(filePath);
            _message.Body = builder.ToMessageBody();
        }
        public void AddAttachment(XtraReport report)
        {
            var builder = new BodyBuilder();
            builder.HtmlBody = _htmlBody; 
            using (var stream = new MemoryStream())
            {
                report.ExportToPdf(stream);
                // Exporting leaves the stream position at the end, so it is rewound before the
                // builder reads from it.
                stream.Seek(0, SeekOrigin.Begin);
                // The PDF is always named attachment.pdf, whatever report is passed in.
                builder.Attachments.Add("attachment.pdf", stream, MimeKit.ContentType.Parse("application/pdf"));
            }
            _message.Body = builder.ToMessageBody();
        }
        /// <summary>
        /// Attaches the caller's attachment under its own name and content type. The stream is
        /// read from its current position.
        /// </summary>
        public void AddAttachment(System.Net.Mail.Attachment attachment)
        {
            var builder = new BodyBuilder();
            builder.HtmlBody = _htmlBody;
            builder.Attachments.Add(attachment.Name, attachment.ContentStream, MimeKit.ContentType.Parse(attachment.ContentType.MediaType));
            _message.Body = builder.ToMessageBody();
        }
        /// <summary>
        /// The body is empty because the SmtpClient lives only inside the using block in SendAsync.
        /// </summary>
        public void Dispose()
        {
        }
        public async Task<RtEmailResult> SendAsync()
        {
            RtEmailResult result = new RtEmailResult();
            // An unconfigured sender returns before any connection is made, with IsSuccess false
            // and Step still empty.
            if (!this.IsConfigured)
            {
                result.Message = "Not Properly Configured";
                result.Exception = new Exception("Not Properly Configured");
                return result;
            }
            using (var client = new SmtpClient())
            {
                try
                {
                    client.Timeout = 30000; //30 seconds
                    client.CheckCertificateRevocation = _checkCertificateRevocation;
                    // The server certificate is accepted only when the TLS policy check reports no
                    // errors.
                    client.ServerCertificateValidationCallback = (s, c, h, e) => e == SslPolicyErrors.None;
                    client.SslProtocols = SslProtocols.Tls12 | SslProtocols.Tls13;
                    result.Step = "Connecting To Server";
                    // Auto makes MailKit use implicit TLS on port 465, and otherwise STARTTLS when
                    // the server offers it.
                    await client.ConnectAsync(_smtpServer, _smtpPort, SecureSocketOptions.Auto).ConfigureAwait(false);
                    result.Step = "Authenticating";
                    // All three values are Base64-decoded, and the same IV is passed to both
                    // AesHelper.Decrypt calls.
                    byte[] userEncrypt = Convert.FromBase64String(_usernameEncrypted);
                    byte[] passEncrypt = Convert.FromBase64String(_passwordEncrypted);
                    byte[] ivEncrypt = Convert.FromBase64String(_ivEncrypted);
                    await client.AuthenticateAsync(AesHelper.Decrypt(userEncrypt, ivEncrypt), AesHelper.Decrypt(passEncrypt, ivEncrypt)).ConfigureAwait(false);
                    result.Step = "Sending";
                    await client.SendAsync(_message).ConfigureAwait(false);
                    result.Step = "Send Complete";
                    result.Message = "Send Email Complete";
                    // IsSuccess is set only here, after SendAsync has returned, so any earlier
                    // exception leaves it false.
                    result.IsSuccess = true;
                }
                catch (ArgumentNullException ex)
                {
                    result.Message = "Argument Null Exception";
                    result.Exception = ex;
                }
                catch (ArgumentOutOfRangeException ex)
                {
                    result.Message = "Argument Out Of Range Exception";
                    result.Exception = ex;
                }
                catch (ArgumentException ex)
                {
                    result.Message = "Argument Exception";
                    result.Exception = ex;
                }
                catch (ObjectDisposedException ex)
                {
                    result.Message = "Object Disposed Exception";
                    result.Exception = ex;
                }
                catch (InvalidOperationException ex)
                {
                    result.Message = "Invalid Operation Exception";
                    result.Exception = ex;
                }
                catch (NotSupportedException ex)
                {
                    result.Message = "Not Supported Exception";
                    result.Exception = ex;
                }
                catch (OperationCanceledException ex)
                {
                    result.Message = "Operation Cancelled Exception";
                    result.Exception = ex;
                }
                catch (SocketException ex)
                {
                    result.Message = "Socket Exception";
                    result.Exception = ex;
                }
                catch (SslHandshakeException ex)
                {
                    result.Message = "SSL Handshake Exception";
                    result.Exception = ex;
                }
                catch (IOException ex)
                {
                    result.Message = "IO Exception";
                    result.Exception = ex; 
                }
                catch (MailKit.Net.Smtp.SmtpCommandException ex)
                {
                    result.Message = "SMTP Command Exception";
                    result.Exception = ex;
                }
                catch (MailKit.Net.Smtp.SmtpProtocolException ex)
                {
                    result.Message = "SMTP Protocol Exception";
                    result.Exception = ex;
                }
                catch (MailKit.Security.AuthenticationException ex)
                {
                    result.Message = "Authentication Exception";
                    result.Exception = ex;
                }
                catch (MailKit.CommandException ex)
                {
                    result.Message = "Mailkit Command Exception";
                    result.Exception = ex;
                }
                catch (MailKit.ProtocolException ex)
                {
                    result.Message = "Mailkit Protocol Exception";
                    result.Exception = ex;
                }
                catch (Exception ex)
                {
                    result.Message = "Exception Caught";
                    result.Exception = ex;
                }
                finally
                {
                    // This runs after success or any caught failure. Passing true asks MailKit to
                    // send QUIT before it closes the connection.
                    await client.DisconnectAsync(true).ConfigureAwait(false);
                }
            }
            return result;
        }
        #endregion
    }
}
