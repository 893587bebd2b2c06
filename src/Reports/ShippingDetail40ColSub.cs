/*
 * Prints one block per shipment row in a 250-wide strip with no margins. The report header prints
 * the fixed title once. Each detail block stacks 14-high rows: delivery type beside tracking
 * number, name, two address lines, city/state/zip, item count, and the shipping charge formatted
 * as currency. The constructor builds the layout, and Dispose releases the container that holds
 * the data source.
 */
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Drawing;

namespace EntityServices.Reports
{
    /// <summary>
    /// Shipments (TransactionShippingDetailViewModel rows) printed inside the 40-column receipts.
    /// </summary>
    public class ShippingDetail40ColSub : XtraReport
    {
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        private ReportHeaderBand ReportHeader;
        private XRLabel xrTitle;
        private XRLabel xrDeliveryType;
        private XRLabel xrTrackingNumber;
        private XRLabel xrShipToName;
        private XRLabel xrShipToAddress1;
        private XRLabel xrShipToAddress2;
        private XRLabel xrShipToCity;
        private XRLabel xrShipToState;
        private XRLabel xrShipToZip;
        private XRLabel xrItemCountLabel;
        private XRLabel xrItemCount;
        private XRLabel xrShippingChargeLabel;
        private XRLabel xrShippingCharge;
        private IContainer components = null;

        public ShippingDetail40ColSub()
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
        /// City, state and zip split the 250 width as 125 + 62.5 + 62.5.
        /// DetailCountOnEmptyDataSource = 0 means an empty shipment list prints no detail block,
        /// leaving only the title.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components) { DataSource = typeof(EntityServices.ViewModels.TransactionShippingDetailViewModel), Name = "objectDataSource1" };
            TopMargin = new TopMarginBand() { HeightF = 0F, Name = "TopMargin" };
            BottomMargin = new BottomMarginBand() { HeightF = 0F, Name = "BottomMargin" };
            Detail = new DetailBand() { HeightF = 98F, Name = "Detail" };
            ReportHeader = new ReportHeaderBand() { HeightF = 14F, Name = "ReportHeader" };
            xrTitle = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrTitle", SizeF = new SizeF(250F, 14F), Text = "Shipping Details" };
            xrDeliveryType = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrDeliveryType", SizeF = new SizeF(90F, 14F) };
            xrDeliveryType.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[DeliveryType]"));
            xrTrackingNumber = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(90F, 0F), Multiline = true, Name = "xrTrackingNumber", SizeF = new SizeF(160F, 14F) };
            xrTrackingNumber.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TrackingNumber]"));
            xrShipToName = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 14F), Multiline = true, Name = "xrShipToName", SizeF = new SizeF(250F, 14F) };
            xrShipToName.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ShipToName]"));
            xrShipToAddress1 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 28F), Multiline = true, Name = "xrShipToAddress1", SizeF = new SizeF(250F, 14F) };
            xrShipToAddress1.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ShipToAddress1]"));
            xrShipToAddress2 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 42F), Multiline = true, Name = "xrShipToAddress2", SizeF = new SizeF(250F, 14F) };
            xrShipToAddress2.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ShipToAddress2]"));
            xrShipToCity = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 56F), Multiline = true, Name = "xrShipToCity", SizeF = new SizeF(125.0F, 14F) };
            xrShipToCity.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ShipToCity]"));
            xrShipToState = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(125.0F, 56F), Multiline = true, Name = "xrShipToState", SizeF = new SizeF(62.5F, 14F) };
            xrShipToState.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ShipToState]"));
            xrShipToZip = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(187.5F, 56F), Multiline = true, Name = "xrShipToZip", SizeF = new SizeF(62.5F, 14F) };
            xrShipToZip.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ShipToZip]"));
            xrItemCountLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 70F), Multiline = true, Name = "xrItemCountLabel", SizeF = new SizeF(90F, 14F), Text = "Items:" };
            xrItemCount = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(90F, 70F), Multiline = true, Name = "xrItemCount", SizeF = new SizeF(160F, 14F) };
            xrItemCount.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ItemCount]"));
            xrShippingChargeLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 84F), Multiline = true, Name = "xrShippingChargeLabel", SizeF = new SizeF(90F, 14F), Text = "Shipping:" };
            xrShippingCharge = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(90F, 84F), Multiline = true, Name = "xrShippingCharge", SizeF = new SizeF(160F, 14F), TextFormatString = "{0:C}" };
            xrShippingCharge.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ShippingCharge]"));
            ReportHeader.Controls.AddRange(new XRControl[] { xrTitle });
            Detail.Controls.AddRange(new XRControl[] { xrDeliveryType, xrTrackingNumber, xrShipToName, xrShipToAddress1, xrShipToAddress2, xrShipToCity, xrShipToState, xrShipToZip, xrItemCountLabel, xrItemCount, xrShippingChargeLabel, xrShippingCharge });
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
