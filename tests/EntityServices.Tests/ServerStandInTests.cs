using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using DevExpress.XtraReports.UI;
using EntityServices.EmailClasses;
using EntityServices.Factor4GiftClasses.JsonClasses;
using EntityServices.Models;
using EntityServices.Services;
using EntityServices.Shift4Classes;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using EntityServices.WELVOLIA;
using EntityServices.WelvoliaService;
using IdeaBlade.Persistence;
using MimeKit;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using StandInServers;
using Xunit;

namespace EntityServices.Tests
{
    // The clients of outside servers, each run against its local stand-in
    // server on 127.0.0.1, started here.
    public class ServerStandInTests
    {
        /// <summary>
        /// Logs go to one fixed folder under the temp directory, shared by every test in this
        /// class.
        /// </summary>
        private readonly LoggingService _log = new LoggingService { LogFolder = Path.Combine(Path.GetTempPath(), "server-standin-logs") };
        /// <summary>
        /// Company 7 matches the CompanyCode given to the seeded rows in the tests that use this
        /// info.
        /// </summary>
        private readonly ExCoreInfo _info = new ExCoreInfo { CompanyCode = 7, LoggingLevel = "INFO" };

        // The licence answer is refused; company info and a lookup list come from the server's data.
        [Fact]
        public async Task J33_CentralApiRefusesTheLicenceAndAnswersCompanyAndLookups()
        {
            using (var api = new RtWebApiServer())
            {
                // The company is keyed by client id, the same string the utility calls pass.
                api.Companies["CLIENT-0001"] = new JObject { ["CompanyId"] = 7, ["ClientId"] = "CLIENT-0001", ["CompanyName"] = "Corner Shop", ["Active"] = true };
                // Keyed by request path; the tender names are expected back in this order.
                api.Lists["/TenderTypes"] = new JArray(new JObject { ["id"] = 1, ["name"] = "Cash" }, new JObject { ["id"] = 2, ["name"] = "Card" });

                var workstation = (await RT_Web_Api_Utility.GetWorkstationInformation(api.BaseUrl, "CLIENT-0001", "POS-1", false)).ResultList.Single();
                var machine = (await RT_Web_Api_Utility.UpdateWorkstationInformation(api.BaseUrl, "CLIENT-0001", "POS-1", "TILL-PC")).ResultList.Single();
                var company = await RT_Web_Api_Utility.GetCompanyInformation(api.BaseUrl, "CLIENT-0001", _log, "INFO");
                var tenders = await RT_Web_Api_Utility.GetTenderTypes(api.BaseUrl);

                Assert.Equal("POS-1", workstation.WorkstationName);
                // A refused licence shows as every licence field off: not valid, not trial, and no
                // trial end date.
                Assert.False(workstation.ValidLicense || workstation.IsTrialLicense || workstation.TrialEndDate.HasValue);
                Assert.False(machine.ValidLicense);
                // The update call is expected to leave the stored workstation's machine name
                // unset, even though it sends a machine name.
                Assert.Null(api.Workstations.Single()["machineName"]);
                Assert.Equal("Corner Shop", company.CompanyName);
                Assert.Equal(new[] { "Cash", "Card" }, tenders.ResultList.Select(t => t.Name));

                // Update scripts: each kind (0 table, 1 view, 2 procedure) past the client's own last id.
                int[] kinds = { 0, 1, 2, 0, 1, 2 };
                // Ids 1 and 4 are tables, 2 and 5 views, 3 and 6 procedures, and each script has
                // only AllowProd set.
                for (int id = 1; id <= 6; id++) api.DbUpdateScripts.Add(new JObject { ["Id"] = id, ["Name"] = "s" + id, ["ScriptType"] = kinds[id - 1], ["AllowAlpha"] = false, ["AllowBeta"] = false, ["AllowProd"] = true });
                // The three numbers 4, 0 and 2 are the client's last applied ids; the trailing
                // false, false, true go with the scripts' AllowProd-only flags.
                var updates = await RT_Web_Api_Utility.GetDbUpdates(api.BaseUrl, "CLIENT-0001", 4, 0, 2, _log, _info, false, false, true);
                // The expected 3, 5 and 6 fit tables past 4 (none), procedures past 0 (3 and 6)
                // and views past 2 (5).
                Assert.Equal(new[] { 3, 5, 6 }, updates.Select(u => u.Id));
            }
        }

        // A sale is declined until the test sets the gateway to approve; gift cards use the prepaid token.
        [Fact]
        public void SaleIsDeclinedUnlessApprovedAndGiftCardsUseThePrepaidToken()
        {
            // The settings type is reached by reflection on the gateway class's assembly, through
            // its static Default instance.
            var settings = typeof(Shift4_Base).Assembly.GetType("EntityServices.EntityDevSettings");
            object defaults = settings.GetProperty("Default").GetValue(null);
            var scheme = settings.GetProperty("Shift4_UrlScheme");
            using (var gateway = new Shift4Server())
            {
                scheme.SetValue(defaults, "http");
                try
                {
                    var pm = new PersistenceManager();
                    DataCapSettings Terminal(long id, bool credit, string token)
                    {
                        var dc = pm.CreateEntity<DataCapSettings>();
                        dc.Id = id; dc.CompanyCode = 7; dc.WorkstationId = 3; dc.EnableCredit = credit; dc.EnablePrePaid = !credit;
                        dc.ProviderEnum = (int)DataCapSettings.ProviderEnums.SHIFT4; dc.Server1 = gateway.Host; dc.IpPort = gateway.Port; dc.AccessToken = token;
                        return dc;
                    }
                    // The invoice-number procedure row supplies the number the sale sends; 500
                    // here comes back as the invoice "500".
                    var invoice = pm.CreateEntity<procGetShift4InvoiceNumAndIncrement>();
                    invoice.NextInvoiceNumber = 500;
                    pm.AddToDataSource(Terminal(1, true, "CREDIT-TOKEN"), Terminal(2, false, "PREPAID-TOKEN"), invoice);
                    // Both settings loads read the rows added above and must run before any Sale,
                    // Activate or Allocate call.
                    Shift4_Base.LoadWkstSettings_Credit(pm, 7, 3, _log, QueryStrategy.Normal, _info);
                    Shift4_Base.LoadWkstSettings_PrePaid(pm, 7, 3, _log, QueryStrategy.Normal, _info);

                    // The gateway starts with Approve off, so this first sale is expected to come
                    // back "D".
                    var declined = Shift4_Transactions.Sale(pm, new Shift4TransInfo { Total = 20m, TerminalId = "T1", TimeoutSeconds = 30 }, _log, _info);
                    gateway.Approve = true;
                    var approved = Shift4_Transactions.Sale(pm, new Shift4TransInfo { Total = 20m, TerminalId = "T1", TimeoutSeconds = 30 }, _log, _info);
                    var activated = Shift4_GiftCards.Activate(pm, new Shift4TransInfo { Total = 25m, TerminalId = "T1", TimeoutSeconds = 30 }, _log, _info);
                    var allocated = Shift4_GiftCards.Allocate(pm, new Shift4TransInfo { Total = 10m, TerminalId = "T1", TimeoutSeconds = 30 }, _log, _info);

                    Assert.Equal("D", declined.result.Single().transaction.responseCode);
                    Assert.Equal("A", approved.result.Single().transaction.responseCode);
                    Assert.Equal("500", approved.result.Single().transaction.invoice);
                    Assert.Equal(25m, activated.result.Single().card.balance.amount);
                    Assert.Equal(15m, allocated.result.Single().card.balance.amount);
                    // The last request is Allocate's, and it must carry the prepaid terminal's
                    // token, not the credit one.
                    Assert.Contains("AccessToken=PREPAID-TOKEN", gateway.Requests.Last());
                }
                finally { scheme.SetValue(defaults, "https"); }
            }
        }

        // Gift-card JSON of the 64 Factor service: a PIN keeps its leading zeros, and promotion code
        // assignments keep their fields.
        [Fact]
        public void Factor4JsonKeepsThePinDigitsAndTheAssignmentFields()
        {
            // The PIN is a JSON string, so a round trip has to keep "0042" and not turn it into a
            // number such as 42.
            var account = JsonConvert.DeserializeObject<Factor4Account>("{\"accountId\":\"6001\",\"pin\":\"0042\"}");
            Assert.Contains("\"pin\":\"0042\"", JsonConvert.SerializeObject(account));
            // The reply nests an object holding an array, and each entry's fields must survive
            // deserialising.
            var reply = JsonConvert.DeserializeObject<Factor4JsonResponse>("{\"promotionCodeAssignments\":{\"promotionCodeAssignment\":[{\"code\":\"SPRING\",\"name\":\"Spring\"}]}}");
            // Re-serialising the entry to a JObject reads its fields by their JSON names, whatever
            // the property types are.
            var assignment = JObject.FromObject(reply.promotionCodeAssignments.promotionCodeAssignment.Single());
            Assert.Equal(("SPRING", "Spring"), ((string)assignment["code"], (string)assignment["name"]));
        }

        // A product inventory update and an order-shipped update are applied by the storefront.
        [Fact]
        public void InventoryAndShippedUpdatesReachTheStorefront()
        {
            using (var store = new StorefrontSoapServer())
            {
                store.Users["api@shop.test"] = "pw";
                // Product 5, variant 9, starts with inventory 3, so a stored 12 afterwards can
                // only come from the push.
                store.Table("Product").Add(XElement.Parse("<Product ID=\"5\"><Name>Mug</Name><Variants><Variant ID=\"9\"><Inventory>3</Inventory></Variant></Variants></Product>"));
                // IsNew starts at "1"; the shipped update is expected to set it to "0".
                store.Table("Orders").Add(XElement.Parse("<Order OrderNumber=\"1001\" IsNew=\"1\" />"));
                var row = new PersistenceManager().CreateEntity<viewWebQtyPushRequest_ASPDNSF>();
                row.WebProductId = "5";
                row.WebVariantId = "9";
                // CompanyQty 12 is the quantity pushed for web product 5, variant 9.
                var push = new viewWebQtyPushRequest_ASPDNSFViewModel(row) { CompanyQty = 12 };
                var service = new AspDotNetStorefrontImportWebService { Url = store.Url };

                // The inventory update goes through DoIt and the shipped update through
                // DoItUsernamePwd, so each entry point gets one call.
                string inventoryReply = service.DoIt("api@shop.test", "pw", WelvoliaXmlBuilder.BuildProductInvUpdateXml(new List<viewWebQtyPushRequest_ASPDNSFViewModel> { push }));
                string shippedReply = service.DoItUsernamePwd("api@shop.test", "pw", WelvoliaXmlBuilder.BuildMarkOrderAsShipped("1001", "UPS", "1Z999"));

                // Each reply is parsed into a single element whose Status attribute must be "OK".
                Assert.Equal("OK", WelvoliaXmlBuilder.XmlToWelvoliaReply(inventoryReply, _log, "INFO").Elements.Single().GetAttribute("Status"));
                Assert.Equal("OK", WelvoliaXmlBuilder.XmlToWelvoliaReply(shippedReply, _log, "INFO").Elements.Single().GetAttribute("Status"));
                Assert.Equal("12", store.Table("Product").Single().Element("Variants").Element("Variant").Element("Inventory").Value);
                XElement order = store.Table("Orders").Single();
                Assert.Equal("1Z999", (string)order.Element("ShippingTrackingNumber"));
                Assert.Equal("0", (string)order.Attribute("IsNew"));
            }
        }

        // RtEmail logs in and sends a message with a report attached as PDF; it lands in the folder.
        // A purchase order's e-mail sent from a screen's (WinForms) thread arrives with the caller's attachment.
        [Fact]
        public async Task J39_RtEmailSendsAReportAsPdfIntoTheMailFolder()
        {
            // A fresh 256-bit key and 128-bit IV are made for each run.
            byte[] key = new byte[32], iv = new byte[16];
            using (var rng = RandomNumberGenerator.Create()) { rng.GetBytes(key); rng.GetBytes(iv); }
            // The code under test reads the key from this environment variable, which is
            // process-wide; the IV travels in the config instead.
            Environment.SetEnvironmentVariable("RT_FTP_AES_KEY", Convert.ToBase64String(key));
            // Encrypts with Aes.Create's defaults (CBC with PKCS7 padding) under the same key and
            // IV, giving the Base64 strings the mailer decrypts.
            string Encrypt(string text)
            {
                using (var aes = Aes.Create())
                using (var encryptor = aes.CreateEncryptor(key, iv))
                {
                    byte[] plain = Encoding.UTF8.GetBytes(text);
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
                }
            }

            // A new GUID folder per run means Messages holds only this test's mail.
            using (var smtp = new SmtpServer(Path.Combine(Path.GetTempPath(), "smtp-standin", Guid.NewGuid().ToString("N"))))
            {
                smtp.Users["mailer"] = "s3cret";
                var config = new RtEmailConfigViewModel { SmtpServer = smtp.Host, SmtpPort = smtp.Port, UsernameEncrypted = Encrypt("mailer"), PasswordEncrypted = Encrypt("s3cret"), AES_IV = Convert.ToBase64String(iv), CheckCertificateRevocation = false };
                var report = new XtraReport();
                var detail = new DetailBand();
                // This label's text is searched for later in the decoded PDF bytes.
                detail.Controls.Add(new XRLabel { Text = "Receipt 42 total 9.99" });
                report.Bands.Add(detail);

                RtEmailResult result;
                // RtEmail is disposed right after SendAsync completes, before the stored message
                // is read.
                using (var mail = new RtEmail(config, "shop@example.test", "Corner Shop", "customer@example.test", "Your receipt", "<p>Thank you</p>"))
                {
                    mail.AddAttachment(report);
                    result = await mail.SendAsync();
                }

                // On failure, the assert message carries the result's text and exception.
                Assert.True(result.IsSuccess, result.Message + " " + result.Exception);
                // Exactly one message is expected at this point: the receipt.
                var message = MimeMessage.Load(smtp.Messages.Single());
                var pdf = message.Attachments.OfType<MimePart>().Single();
                Assert.Equal("Your receipt", message.Subject);
                // The report attachment is expected under the name "attachment.pdf".
                Assert.Equal("attachment.pdf", pdf.FileName);
                using (var content = new MemoryStream())
                {
                    pdf.Content.DecodeTo(content);
                    Assert.Contains("Receipt 42 total 9.99", Encoding.UTF8.GetString(content.ToArray()));
                }

                // The second config reuses the first one's encrypted credentials and IV under this
                // view model's own property names.
                var poConfig = new EmailConfigViewModel { SmtpServer = smtp.Host, SmtpPort = smtp.Port, EncryptedUsername = config.UsernameEncrypted, EncryptedPassword = config.PasswordEncrypted, AES_IV = config.AES_IV, CheckCertificateRevocation = false, SmtpEmailAddress = "shop@example.test", SmtpEmailFromName = "Corner Shop" };
                // The caller's attachment content is plain text, so it can be compared byte for
                // byte after decoding.
                var pdfStream = new MemoryStream(Encoding.UTF8.GetBytes("PO 17 from the caller"));
                bool sent = false;
                // The send runs on its own STA thread with a WindowsFormsSynchronizationContext,
                // as on a screen's thread; a wait that needs that context to pump would hang here.
                var screen = new Thread(() =>
                {
                    SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
                    // The report is passed as well, yet the test expects the message to carry only
                    // the caller's attachment.
                    sent = EmailOperations.SendEmail(poConfig, new EmailSubjectBodyInfo { Address = "vendor@example.test", Subject = "Purchase order", Body = "<p>PO</p>" },
                        report, true, new System.Net.Mail.Attachment(pdfStream, "PurchaseOrder.Pdf", "application/pdf"), _log, "INFO");
                }) { IsBackground = true };
                screen.SetApartmentState(ApartmentState.STA);
                screen.Start();
                // Join with a 30-second limit turns a hang into a failed test, and the background
                // flag keeps a stuck thread from holding the process open.
                Assert.True(screen.Join(TimeSpan.FromSeconds(30)), "SendEmail did not return on a WinForms thread");
                // The flag is written on the other thread and read only after Join has returned.
                Assert.True(sent);
                // Last() is the second message, the purchase order.
                var po = MimeMessage.Load(smtp.Messages.Last()).Attachments.OfType<MimePart>().Single();
                Assert.Equal("PurchaseOrder.Pdf", po.FileName);
                using (var content = new MemoryStream())
                {
                    po.Content.DecodeTo(content);
                    Assert.Equal("PO 17 from the caller", Encoding.UTF8.GetString(content.ToArray()));
                }
            }
        }
    }
}
