/*
 * Prints each transfer row as a block with title, number and status. Below it, a nested report
 * runs over that transfer's TransferDetails list, giving SKU, description, printout quantity and
 * serial numbers under a column header with a rule. A page footer shows "Page n of m", and margins
 * are 50 on every side.
 */
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Drawing;

namespace EntityServices.Reports
{
    /// <summary>
    /// Printout of a transfer (TransferBaseViewModel): number, status and its lines with their serial numbers.
    /// </summary>
    public class TransferPrintout : XtraReport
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
        private PageFooterBand PageFooter;
        private XRPageInfo xrPageInfo1;
        private DetailReportBand DetailReport;
        private DetailBand Detail1;
        private XRLabel xrValSku;
        private XRLabel xrValDescription;
        private XRLabel xrValQty;
        private XRLabel xrValSerials;
        private GroupHeaderBand GroupHeader1;
        private XRLabel xrColSku;
        private XRLabel xrColDescription;
        private XRLabel xrColQty;
        private XRLabel xrColSerials;
        private XRLine xrLine1;
        private IContainer components = null;

        public TransferPrintout()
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
        /// The DetailReport shares objectDataSource1 but takes DataMember TransferDetails, so its
        /// rows come from each transfer's own collection. The column widths 150 + 350 + 100 + 150
        /// add up to the 750 used by the title and the rule.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components) { DataSource = typeof(EntityServices.ViewModels.TransferBaseViewModel), Name = "objectDataSource1" };
            TopMargin = new TopMarginBand() { HeightF = 50F, Name = "TopMargin" };
            BottomMargin = new BottomMarginBand() { HeightF = 50F, Name = "BottomMargin" };
            Detail = new DetailBand() { HeightF = 50F, Name = "Detail" };
            xrTitle = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrTitle", SizeF = new SizeF(750F, 14F), Text = "Transfer" };
            xrTransferNumberLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 20F), Multiline = true, Name = "xrTransferNumberLabel", SizeF = new SizeF(120F, 14F), Text = "Transfer #:" };
            xrTransferNumber = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(120F, 20F), Multiline = true, Name = "xrTransferNumber", SizeF = new SizeF(630F, 14F) };
            xrTransferNumber.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TransferNumber]"));
            xrStatusLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 34F), Multiline = true, Name = "xrStatusLabel", SizeF = new SizeF(120F, 14F), Text = "Status:" };
            xrStatus = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(120F, 34F), Multiline = true, Name = "xrStatus", SizeF = new SizeF(630F, 14F) };
            xrStatus.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Status]"));
            PageFooter = new PageFooterBand() { HeightF = 20F, Name = "PageFooter" };
            xrPageInfo1 = new XRPageInfo() { LocationFloat = new PointFloat(500F, 0F), Name = "xrPageInfo1", SizeF = new SizeF(250F, 14F), TextFormatString = "Page {0} of {1}" };
            DetailReport = new DetailReportBand() { DataMember = "TransferDetails", DataSource = objectDataSource1, Level = 0, Name = "DetailReport" };
            Detail1 = new DetailBand() { HeightF = 14F, Name = "Detail1" };
            xrValSku = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrValSku", SizeF = new SizeF(150F, 14F) };
            xrValSku.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Sku]"));
            xrValDescription = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(150F, 0F), Multiline = true, Name = "xrValDescription", SizeF = new SizeF(350F, 14F) };
            xrValDescription.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Description]"));
            xrValQty = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(500F, 0F), Multiline = true, Name = "xrValQty", SizeF = new SizeF(100F, 14F) };
            xrValQty.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[QuantityPrintout]"));
            xrValSerials = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(600F, 0F), Multiline = true, Name = "xrValSerials", SizeF = new SizeF(150F, 14F) };
            xrValSerials.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[SerialNumbersPrint]"));
            GroupHeader1 = new GroupHeaderBand() { HeightF = 16F, Name = "GroupHeader1" };
            xrColSku = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrColSku", SizeF = new SizeF(150F, 14F), Text = "SKU" };
            xrColDescription = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(150F, 0F), Multiline = true, Name = "xrColDescription", SizeF = new SizeF(350F, 14F), Text = "Description" };
            xrColQty = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(500F, 0F), Multiline = true, Name = "xrColQty", SizeF = new SizeF(100F, 14F), Text = "Qty" };
            xrColSerials = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(600F, 0F), Multiline = true, Name = "xrColSerials", SizeF = new SizeF(150F, 14F), Text = "Serial Numbers" };
            xrLine1 = new XRLine() { LocationFloat = new PointFloat(0F, 14F), Name = "xrLine1", SizeF = new SizeF(750F, 2F) };
            Detail.Controls.AddRange(new XRControl[] { xrTitle, xrTransferNumberLabel, xrTransferNumber, xrStatusLabel, xrStatus });
            PageFooter.Controls.AddRange(new XRControl[] { xrPageInfo1 });
            Detail1.Controls.AddRange(new XRControl[] { xrValSku, xrValDescription, xrValQty, xrValSerials });
            GroupHeader1.Controls.AddRange(new XRControl[] { xrColSku, xrColDescription, xrColQty, xrColSerials, xrLine1 });
            DetailReport.Bands.AddRange(new Band[] { Detail1, GroupHeader1 });
            Bands.AddRange(new Band[] { TopMargin, BottomMargin, Detail, PageFooter, DetailReport });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource1 });
            DataSource = objectDataSource1;
            Margins = new DevExpress.Drawing.DXMargins(50F, 50F, 50F, 50F);
        }

        #endregion
    }
}
