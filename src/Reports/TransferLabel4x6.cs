/*
 * Prints one 600-high label for each transfer row, breaking the page after every detail band so
 * each transfer lands on its own label. The transfer number feeds both a text line and a Code 39
 * extended barcode whose text is hidden, so the number appears once as readable text.
 */
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Drawing;

namespace EntityServices.Reports
{
    /// <summary>
    /// 4 x 6 inch shipping label of a transfer (TransferBaseViewModel): its number as text and barcode.
    /// </summary>
    public class TransferLabel4x6 : XtraReport
    {
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        private XRLabel xrTitle;
        private XRLabel xrTransferNumberLabel;
        private XRLabel xrTransferNumber;
        private XRLabel xrStatusLabel;
        private XRLabel xrStatus;
        private XRBarCode xrBarCode1;
        private IContainer components = null;

        public TransferLabel4x6()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// PaperKind Custom makes PageWidth 400 and PageHeight 600 take effect. In the default
        /// hundredths-of-an-inch unit that is 4 by 6 inches. With zero margins, the 600-high detail
        /// band fills one page.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components) { DataSource = typeof(EntityServices.ViewModels.TransferBaseViewModel), Name = "objectDataSource1" };
            TopMargin = new TopMarginBand() { HeightF = 0F, Name = "TopMargin" };
            BottomMargin = new BottomMarginBand() { HeightF = 0F, Name = "BottomMargin" };
            Detail = new DetailBand() { HeightF = 600F, PageBreak = PageBreak.AfterBand, Name = "Detail" };
            xrTitle = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrTitle", SizeF = new SizeF(400F, 14F), Text = "Transfer" };
            xrTransferNumberLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 20F), Multiline = true, Name = "xrTransferNumberLabel", SizeF = new SizeF(120F, 14F), Text = "Transfer #:" };
            xrTransferNumber = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(120F, 20F), Multiline = true, Name = "xrTransferNumber", SizeF = new SizeF(280F, 14F) };
            xrTransferNumber.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TransferNumber]"));
            xrStatusLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 34F), Multiline = true, Name = "xrStatusLabel", SizeF = new SizeF(120F, 14F), Text = "Status:" };
            xrStatus = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(120F, 34F), Multiline = true, Name = "xrStatus", SizeF = new SizeF(280F, 14F) };
            xrStatus.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Status]"));
            xrBarCode1 = new XRBarCode() { LocationFloat = new PointFloat(0F, 60F), Name = "xrBarCode1", SizeF = new SizeF(400F, 100F), ShowText = false, Symbology = new DevExpress.XtraPrinting.BarCode.Code39ExtendedGenerator() };
            xrBarCode1.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TransferNumber]"));
            Detail.Controls.AddRange(new XRControl[] { xrTitle, xrTransferNumberLabel, xrTransferNumber, xrStatusLabel, xrStatus, xrBarCode1 });
            Bands.AddRange(new Band[] { TopMargin, BottomMargin, Detail });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource1 });
            DataSource = objectDataSource1;
            Margins = new DevExpress.Drawing.DXMargins(0F, 0F, 0F, 0F);
            PageWidth = 400;
            PageHeight = 600;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.Custom;
        }

        #endregion
    }
}
