/*
 * Defines a 250-wide sub-report bound to ReceiptTenderViewModel rows. The header band prints the
 * title once, and the detail band prints each row's tender type beside its amount, formatted as
 * currency.
 */
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Drawing;

namespace EntityServices.Reports
{
    /// <summary>
    /// Voided tenders (ReceiptTenderViewModel rows) printed inside the 40-column receipts.
    /// </summary>
    public class VoidedTender40ColSub : XtraReport
    {
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        private ReportHeaderBand ReportHeader;
        private XRLabel xrTitle;
        private XRLabel xrTenderType;
        private XRLabel xrAmount;
        private IContainer components = null;

        public VoidedTender40ColSub()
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
        /// The detail labels span 0 to 150 and 150 to 250, which fills PageWidth 250 exactly
        /// because the margins and margin bands are zero. DetailCountOnEmptyDataSource 0 prints no
        /// detail rows for an empty list.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components) { DataSource = typeof(EntityServices.ViewModels.ReceiptTenderViewModel), Name = "objectDataSource1" };
            TopMargin = new TopMarginBand() { HeightF = 0F, Name = "TopMargin" };
            BottomMargin = new BottomMarginBand() { HeightF = 0F, Name = "BottomMargin" };
            Detail = new DetailBand() { HeightF = 14F, Name = "Detail" };
            ReportHeader = new ReportHeaderBand() { HeightF = 14F, Name = "ReportHeader" };
            xrTitle = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrTitle", SizeF = new SizeF(250F, 14F), Text = "Voided Tenders" };
            xrTenderType = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrTenderType", SizeF = new SizeF(150F, 14F) };
            xrTenderType.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TenderType]"));
            xrAmount = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(150F, 0F), Multiline = true, Name = "xrAmount", SizeF = new SizeF(100F, 14F), TextFormatString = "{0:C}" };
            xrAmount.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Amount]"));
            ReportHeader.Controls.AddRange(new XRControl[] { xrTitle });
            Detail.Controls.AddRange(new XRControl[] { xrTenderType, xrAmount });
            Bands.AddRange(new Band[] { TopMargin, ReportHeader, Detail, BottomMargin });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource1 });
            DataSource = objectDataSource1;
            Margins = new DevExpress.Drawing.DXMargins(0F, 0F, 0F, 0F);
            PageWidth = 250;
            ReportPrintOptions.DetailCountOnEmptyDataSource = 0;
        }

        #endregion
    }
}
