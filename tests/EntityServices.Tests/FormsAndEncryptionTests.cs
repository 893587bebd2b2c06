using System.Windows.Forms;
using DevExpress.XtraEditors;
using EntityServices.Factor4GiftClasses;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Util;
using Xunit;

// Forms, message loops and the local servers share process-wide state under Mono: run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EntityServices.Tests
{
    public class FormsAndEncryptionTests
    {
        // The service keys DES with the MD5 hex of the caller's key and decrypts what it encrypted.
        [Fact]
        public void EncryptionServiceRoundTripsWithTheMd5OfTheKey()
        {
            var cipher = EncryptionService.Encrypt("card 4111", "key");

            Assert.Equal(CryptoFns.SimpleDESEncrypt("card 4111", "3c6e0b8a9c15224a8228b9a98ca1531d"), cipher);
            Assert.NotEqual("card 4111", cipher);
            Assert.Equal("card 4111", EncryptionService.Decrypt(cipher, "key"));
        }

        // A popup is sized and centred on the primary screen; the Factor4 prompt, shown modally,
        // gives back the number typed when Enter is pressed in its box.
        [Fact]
        public void PopupSizingAndManualCardPrompt()
        {
            var screen = Screen.PrimaryScreen.Bounds;
            using (var form = new XtraForm { WindowState = FormWindowState.Maximized })
            {
                FormUtilities.SetFormRelativeSize(form, 0.5m, 0.5m);
                Assert.Equal(PopupFormUtilities.GetPopupFormScreenSize(0.5m, 0.5m), form.Size);
                Assert.Equal((screen.Width - form.Width) / 2, form.Left);
                Assert.Equal((screen.Height - form.Height) / 2, form.Top);
            }

            using (var prompt = new Factor4ManualCardPrompt())
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    var box = (TextBox)prompt.Controls.Find("txtGiftCardNumber", true)[0];
                    box.Text = "6006491234";
                    typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(box, new object[] { new KeyPressEventArgs('\r') });
                    if (prompt.Visible) prompt.Close();
                };
                timer.Start();
                Assert.Equal(DialogResult.OK, prompt.ShowDialog());
                Assert.Equal("6006491234", prompt.GiftCardNumber);
            }
        }
    }
}
