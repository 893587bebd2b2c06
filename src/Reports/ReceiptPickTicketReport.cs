using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Drawing;

namespace EntityServices.Reports
{
    /// <summary>
    /// 40-column pick ticket of a transaction: its lines without prices.
    /// </summary>
    public class ReceiptPickTicketReport : XtraReport
    {
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private GroupHeaderBand GroupHeader1;
        private XRLabel xrTitle;
        private XRLabel xrStoreName;
        private XRLabel xrAddress1;
        private XRLabel xrCityStateZip;
        private XRLabel xrStorePhone;
        private XRLabel xrReceiptNumLabel;
        private XRLabel xrReceiptNum;
        private XRLabel xrDateLabel;
        private XRLabel xrDate;
        private XRLabel xrCustomerLabel;
        private XRLabel xrCustomer;
        private GroupFooterBand GroupFooter1;
        private XRLabel xrDocTrailer;
        private DetailReportBand DetailReport;
        private DetailBand Detail1;
        private XRLabel xrValSku;
        private XRLabel xrValDescription;
        private XRLabel xrValQty;
        private XRLabel xrNotes;
        private GroupHeaderBand GroupHeader5;
        private XRLabel xrColSku;
        private XRLabel xrColDescription;
        private XRLabel xrColQty;
        private XRLine xrLine1;
        private IContainer components = null;

        public ReceiptPickTicketReport(bool showConsolidated)
        {
            InitializeComponent();
            if (showConsolidated)
                DetailReport.DataMember = "TransactionDetailsConsolidated";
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

        private void InitializeComponent()
        {
            components = new Container();
            objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components) { DataSource = typeof(EntityServices.ViewModels.TransactionViewModel), Name = "objectDataSource1" };
            TopMargin = new TopMarginBand() { HeightF = 10F, Name = "TopMargin" };
            BottomMargin = new BottomMarginBand() { HeightF = 10F, Name = "BottomMargin" };
            GroupHeader1 = new GroupHeaderBand() { HeightF = 112F, Name = "GroupHeader1" };
            xrTitle = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrTitle", SizeF = new SizeF(250F, 14F), Text = "Pick Ticket" };
            xrStoreName = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 14F), Multiline = true, Name = "xrStoreName", SizeF = new SizeF(250F, 14F) };
            xrStoreName.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[RecDisplayName]"));
            xrAddress1 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 28F), Multiline = true, Name = "xrAddress1", SizeF = new SizeF(250F, 14F) };
            xrAddress1.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Address1]"));
            xrCityStateZip = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 42F), Multiline = true, Name = "xrCityStateZip", SizeF = new SizeF(250F, 14F) };
            xrCityStateZip.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[CityStateZip]"));
            xrStorePhone = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 56F), Multiline = true, Name = "xrStorePhone", SizeF = new SizeF(250F, 14F) };
            xrStorePhone.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[StorePhone]"));
            xrReceiptNumLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 70F), Multiline = true, Name = "xrReceiptNumLabel", SizeF = new SizeF(80F, 14F), Text = "Receipt #:" };
            xrReceiptNum = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(80F, 70F), Multiline = true, Name = "xrReceiptNum", SizeF = new SizeF(170F, 14F) };
            xrReceiptNum.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TransactionNumber]"));
            xrDateLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 84F), Multiline = true, Name = "xrDateLabel", SizeF = new SizeF(80F, 14F), Text = "Date:" };
            xrDate = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(80F, 84F), Multiline = true, Name = "xrDate", SizeF = new SizeF(170F, 14F) };
            xrDate.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[StartDatePrint]"));
            xrCustomerLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 98F), Multiline = true, Name = "xrCustomerLabel", SizeF = new SizeF(80F, 14F), Text = "Customer:" };
            xrCustomer = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(80F, 98F), Multiline = true, Name = "xrCustomer", SizeF = new SizeF(170F, 14F) };
            xrCustomer.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[CustomerReceiptPrintInfo]"));
            GroupFooter1 = new GroupFooterBand() { HeightF = 14F, Name = "GroupFooter1" };
            xrDocTrailer = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrDocTrailer", SizeF = new SizeF(250F, 14F) };
            xrDocTrailer.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[DocTrailer]"));
            DetailReport = new DetailReportBand() { DataMember = "TransactionDetails", DataSource = objectDataSource1, Level = 0, Name = "DetailReport" };
            Detail1 = new DetailBand() { HeightF = 42F, Name = "Detail1" };
            xrValSku = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrValSku", SizeF = new SizeF(80F, 14F) };
            xrValSku.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[SkuPrint]"));
            xrValDescription = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(80F, 0F), Multiline = true, Name = "xrValDescription", SizeF = new SizeF(170F, 14F) };
            xrValDescription.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[DescriptionPrint]"));
            xrValQty = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 14F), Multiline = true, Name = "xrValQty", SizeF = new SizeF(80F, 14F) };
            xrValQty.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[QuantityPrint]"));
            xrNotes = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(10F, 28F), Multiline = true, Name = "xrNotes", SizeF = new SizeF(240F, 14F) };
            xrNotes.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Notes]"));
            GroupHeader5 = new GroupHeaderBand() { HeightF = 28F, Name = "GroupHeader5" };
            xrColSku = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrColSku", SizeF = new SizeF(80F, 14F), Text = "SKU" };
            xrColDescription = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(80F, 0F), Multiline = true, Name = "xrColDescription", SizeF = new SizeF(170F, 14F), Text = "Description" };
            xrColQty = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 14F), Multiline = true, Name = "xrColQty", SizeF = new SizeF(80F, 14F), Text = "Qty" };
            xrLine1 = new XRLine() { LocationFloat = new PointFloat(0F, 28F), Name = "xrLine1", SizeF = new SizeF(250F, 2F) };
            GroupHeader1.Controls.AddRange(new XRControl[] { xrTitle, xrStoreName, xrAddress1, xrCityStateZip, xrStorePhone, xrReceiptNumLabel, xrReceiptNum, xrDateLabel, xrDate, xrCustomerLabel, xrCustomer });
            GroupFooter1.Controls.AddRange(new XRControl[] { xrDocTrailer });
            Detail1.Controls.AddRange(new XRControl[] { xrValSku, xrValDescription, xrValQty, xrNotes });
            GroupHeader5.Controls.AddRange(new XRControl[] { xrColSku, xrColDescription, xrColQty, xrLine1 });
            DetailReport.Bands.AddRange(new Band[] { Detail1, GroupHeader5 });
            Bands.AddRange(new Band[] { TopMargin, BottomMargin, GroupHeader1, GroupFooter1, DetailReport });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource1 });
            DataSource = objectDataSource1;
            Margins = new DevExpress.Drawing.DXMargins(7F, 8F, 10F, 12F);
            PageHeight = 1500;
            PageWidth = 269;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.Custom;
            RollPaper = true;
        }

        #endregion
    }
}
