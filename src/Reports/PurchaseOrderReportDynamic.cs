/*
 * Lays out a letter-width purchase order bound to SpecificPurchaseOrder, entirely in
 * InitializeComponent. It prints an optional logo band, then a two-column header of order, vendor,
 * ship-to and bill-to fields. A nested detail report over PurchaseOrderDetails follows with its
 * column headings, then a totals footer and page numbering. After construction, callers adjust
 * visibility through LoadLogo and SetShownExtraFields.
 */
using RT2_5.Models;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Drawing;

namespace EntityServices.Reports
{
    /// <summary>
    /// A purchase order (SpecificPurchaseOrder) with its lines; the optional columns show as the printer layout asks.
    /// </summary>
    public class PurchaseOrderReportDynamic : XtraReport
    {
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        /// <summary>
        /// Level 1 puts this logo band above GroupHeader1; it starts hidden.
        /// </summary>
        private GroupHeaderBand GroupHeader2;
        private XRPictureBox xrPictureBox1;
        private GroupHeaderBand GroupHeader1;
        private XRLabel xrCompanyName;
        private XRLabel xrTitle;
        private XRLabel xrPONumberLabel;
        private XRLabel xrPONumber;
        private XRLabel xrOrderDateLabel;
        private XRLabel xrOrderDate;
        private XRLabel xrVendorLabel;
        private XRLabel xrVendor;
        private XRLabel xrShipByLabel;
        private XRLabel xrShipBy;
        private XRLabel xrVendorAddress1Label;
        private XRLabel xrVendorAddress1;
        private XRLabel xrCancelAfterLabel;
        private XRLabel xrCancelAfter;
        private XRLabel xrVendorAddress2Label;
        private XRLabel xrVendorAddress2;
        private XRLabel xrTermsLabel;
        private XRLabel xrTerms;
        private XRLabel xrVendorCityLabel;
        private XRLabel xrVendorCity;
        private XRLabel xrCreatedByLabel;
        private XRLabel xrCreatedBy;
        private XRLabel xrVendorPhoneLabel;
        private XRLabel xrVendorPhone;
        private XRLabel xrReferenceLabel;
        private XRLabel xrReference;
        private XRLabel xrShipToLabel;
        private XRLabel xrShipTo;
        private XRLabel xrBillToLabel;
        private XRLabel xrBillTo;
        private XRLabel xrShipToAddressLabel;
        private XRLabel xrShipToAddress;
        private XRLabel xrBillToAddressLabel;
        private XRLabel xrBillToAddress;
        private XRLabel xrShipToCityLabel;
        private XRLabel xrShipToCity;
        private XRLabel xrBillToCityLabel;
        private XRLabel xrBillToCity;
        private XRLabel xrComment;
        private XRLabel xrLinked;
        private GroupFooterBand GroupFooter1;
        private XRLine xrLine2;
        private XRLabel xrTotalQtyLabel;
        private XRLabel xrTotalQty;
        private XRLabel xrTotalCostLabel;
        private XRLabel xrTotalCost;
        private XRLabel xrOrderTotalLabel;
        private XRLabel xrOrderTotal;
        private XRLabel xrDocTrailer;
        private PageFooterBand PageFooter;
        private XRPageInfo xrPageInfo1;
        /// <summary>
        /// This nested report repeats Detail1 for each PurchaseOrderDetails item, with GroupHeader3
        /// printing the column headings above the lines.
        /// </summary>
        private DetailReportBand DetailReport;
        private DetailBand Detail1;
        private XRLabel xrValSku;
        private XRLabel xrValDescription;
        private XRLabel xrValSize1;
        private XRLabel xrValSize2;
        private XRLabel xrValColor;
        private XRLabel xrValNotes1;
        private XRLabel xrValNotes2;
        private XRLabel xrValQty;
        private XRLabel xrValCost;
        private XRLabel xrValExt;
        private GroupHeaderBand GroupHeader3;
        private XRLabel xrColSku;
        private XRLabel xrColDescription;
        private XRLabel xrColSize1;
        private XRLabel xrColSize2;
        private XRLabel xrColColor;
        private XRLabel xrColNotes1;
        private XRLabel xrColNotes2;
        private XRLabel xrColQty;
        private XRLabel xrColCost;
        private XRLabel xrColExt;
        private XRLine xrLine1;
        private IContainer components = null;

        public PurchaseOrderReportDynamic(PrinterLayout printerLayout)
        {
            InitializeComponent();
            // Extra columns are hidden until SetShownExtraFields names them.
            SetShownExtraFields(new List<string>());
        }

        public void LoadLogo()
        {
            // The band shows only when the logo loads; a false return also hides a logo band shown
            // by an earlier call.
            GroupHeader2.Visible = EntityServices.Utilities.ImageUtils.Instance.LoadReceiptLogo(ref xrPictureBox1, true);
        }

        /// <summary>
        /// Shows the optional columns named in the list (Size1, Size2, Color, Notes1, Notes2) and
        /// hides the others.
        /// </summary>
        public void SetShownExtraFields(List<string> fields)
        {
            // Names must match exactly, since List.Contains compares strings with ordinal,
            // case-sensitive equality; unknown names are ignored and duplicates change nothing.
            // Each column heading shares one visibility with its value label. The columns keep
            // their fixed x positions, so a hidden column leaves a blank gap rather than shifting
            // the others.
            xrColSize1.Visible = xrValSize1.Visible = fields.Contains("Size1");
            xrColSize2.Visible = xrValSize2.Visible = fields.Contains("Size2");
            xrColColor.Visible = xrValColor.Visible = fields.Contains("Color");
            xrColNotes1.Visible = xrValNotes1.Visible = fields.Contains("Notes1");
            xrColNotes2.Visible = xrValNotes2.Visible = fields.Contains("Notes2");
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
        /// The header splits 750 into two halves of 375, each a 100-wide caption and a 275-wide
        /// value. Its rows step 14 from y 20 to 132, then the comment at 146 and the linked numbers
        /// at 160 end at 174, the band height. The line columns sum to 750 (110 + 200 + 50 + 50 +
        /// 60 + 60 + 60 + 50 + 55 + 55). The footer's three totals at 4, 18 and 32 and the trailer
        /// at 46 fill its height of 60.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components) { DataSource = typeof(EntityServices.Reports.Models.SpecificPurchaseOrder), Name = "objectDataSource1" };
            TopMargin = new TopMarginBand() { HeightF = 50F, Name = "TopMargin" };
            BottomMargin = new BottomMarginBand() { HeightF = 50F, Name = "BottomMargin" };
            GroupHeader2 = new GroupHeaderBand() { HeightF = 75F, Level = 1, Visible = false, Name = "GroupHeader2" };
            xrPictureBox1 = new XRPictureBox() { LocationFloat = new PointFloat(0F, 0F), Name = "xrPictureBox1", SizeF = new SizeF(250F, 73F), Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage };
            GroupHeader1 = new GroupHeaderBand() { HeightF = 174F, Name = "GroupHeader1" };
            xrCompanyName = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrCompanyName", SizeF = new SizeF(375F, 14F) };
            xrCompanyName.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[CompanyName]"));
            xrTitle = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(375F, 0F), Multiline = true, Name = "xrTitle", SizeF = new SizeF(375F, 14F), Text = "Purchase Order" };
            xrPONumberLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 20F), Multiline = true, Name = "xrPONumberLabel", SizeF = new SizeF(100F, 14F), Text = "PO #:" };
            xrPONumber = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 20F), Multiline = true, Name = "xrPONumber", SizeF = new SizeF(275F, 14F) };
            xrPONumber.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[PONumber]"));
            xrOrderDateLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(375F, 20F), Multiline = true, Name = "xrOrderDateLabel", SizeF = new SizeF(100F, 14F), Text = "Order Date:" };
            xrOrderDate = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(475F, 20F), Multiline = true, Name = "xrOrderDate", SizeF = new SizeF(275F, 14F), TextFormatString = "{0:d}" };
            xrOrderDate.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[OrderDate]"));
            xrVendorLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 34F), Multiline = true, Name = "xrVendorLabel", SizeF = new SizeF(100F, 14F), Text = "Vendor:" };
            xrVendor = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 34F), Multiline = true, Name = "xrVendor", SizeF = new SizeF(275F, 14F) };
            xrVendor.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[VendorName]"));
            xrShipByLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(375F, 34F), Multiline = true, Name = "xrShipByLabel", SizeF = new SizeF(100F, 14F), Text = "Ship By:" };
            xrShipBy = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(475F, 34F), Multiline = true, Name = "xrShipBy", SizeF = new SizeF(275F, 14F), TextFormatString = "{0:d}" };
            xrShipBy.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ShipByDate]"));
            xrVendorAddress1Label = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 48F), Multiline = true, Name = "xrVendorAddress1Label", SizeF = new SizeF(100F, 14F) };
            xrVendorAddress1 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 48F), Multiline = true, Name = "xrVendorAddress1", SizeF = new SizeF(275F, 14F) };
            xrVendorAddress1.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[VendorAddress1]"));
            xrCancelAfterLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(375F, 48F), Multiline = true, Name = "xrCancelAfterLabel", SizeF = new SizeF(100F, 14F), Text = "Cancel After:" };
            xrCancelAfter = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(475F, 48F), Multiline = true, Name = "xrCancelAfter", SizeF = new SizeF(275F, 14F), TextFormatString = "{0:d}" };
            xrCancelAfter.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[CancelAfterDate]"));
            xrVendorAddress2Label = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 62F), Multiline = true, Name = "xrVendorAddress2Label", SizeF = new SizeF(100F, 14F) };
            xrVendorAddress2 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 62F), Multiline = true, Name = "xrVendorAddress2", SizeF = new SizeF(275F, 14F) };
            xrVendorAddress2.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[VendorAddress2]"));
            xrTermsLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(375F, 62F), Multiline = true, Name = "xrTermsLabel", SizeF = new SizeF(100F, 14F), Text = "Terms:" };
            xrTerms = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(475F, 62F), Multiline = true, Name = "xrTerms", SizeF = new SizeF(275F, 14F) };
            xrTerms.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Terms]"));
            xrVendorCityLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 76F), Multiline = true, Name = "xrVendorCityLabel", SizeF = new SizeF(100F, 14F) };
            xrVendorCity = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 76F), Multiline = true, Name = "xrVendorCity", SizeF = new SizeF(275F, 14F) };
            xrVendorCity.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "Concat([VendorCity], ', ', [VendorState], ' ', [VendorZip])"));
            xrCreatedByLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(375F, 76F), Multiline = true, Name = "xrCreatedByLabel", SizeF = new SizeF(100F, 14F), Text = "Created By:" };
            xrCreatedBy = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(475F, 76F), Multiline = true, Name = "xrCreatedBy", SizeF = new SizeF(275F, 14F) };
            xrCreatedBy.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[CreatedByUserName]"));
            xrVendorPhoneLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 90F), Multiline = true, Name = "xrVendorPhoneLabel", SizeF = new SizeF(100F, 14F), Text = "Phone:" };
            xrVendorPhone = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 90F), Multiline = true, Name = "xrVendorPhone", SizeF = new SizeF(275F, 14F) };
            xrVendorPhone.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[VendorPhone]"));
            xrReferenceLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(375F, 90F), Multiline = true, Name = "xrReferenceLabel", SizeF = new SizeF(100F, 14F), Text = "Reference #:" };
            xrReference = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(475F, 90F), Multiline = true, Name = "xrReference", SizeF = new SizeF(275F, 14F) };
            xrReference.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ReferenceNumber]"));
            xrShipToLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 104F), Multiline = true, Name = "xrShipToLabel", SizeF = new SizeF(100F, 14F), Text = "Ship To:" };
            xrShipTo = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 104F), Multiline = true, Name = "xrShipTo", SizeF = new SizeF(275F, 14F) };
            xrShipTo.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[LocationName]"));
            xrBillToLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(375F, 104F), Multiline = true, Name = "xrBillToLabel", SizeF = new SizeF(100F, 14F), Text = "Bill To:" };
            xrBillTo = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(475F, 104F), Multiline = true, Name = "xrBillTo", SizeF = new SizeF(275F, 14F) };
            xrBillTo.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[BillToLocation]"));
            xrShipToAddressLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 118F), Multiline = true, Name = "xrShipToAddressLabel", SizeF = new SizeF(100F, 14F) };
            xrShipToAddress = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 118F), Multiline = true, Name = "xrShipToAddress", SizeF = new SizeF(275F, 14F) };
            xrShipToAddress.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ShipToAddress1_Print]"));
            xrBillToAddressLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(375F, 118F), Multiline = true, Name = "xrBillToAddressLabel", SizeF = new SizeF(100F, 14F) };
            xrBillToAddress = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(475F, 118F), Multiline = true, Name = "xrBillToAddress", SizeF = new SizeF(275F, 14F) };
            xrBillToAddress.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[BillToAddress]"));
            xrShipToCityLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 132F), Multiline = true, Name = "xrShipToCityLabel", SizeF = new SizeF(100F, 14F) };
            xrShipToCity = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 132F), Multiline = true, Name = "xrShipToCity", SizeF = new SizeF(275F, 14F) };
            xrShipToCity.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ShipToCityStateZip_Print]"));
            xrBillToCityLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(375F, 132F), Multiline = true, Name = "xrBillToCityLabel", SizeF = new SizeF(100F, 14F) };
            xrBillToCity = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(475F, 132F), Multiline = true, Name = "xrBillToCity", SizeF = new SizeF(275F, 14F) };
            xrBillToCity.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "Concat([BillToCity], ', ', [BillToState], ' ', [BillToZip])"));
            xrComment = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 146F), Multiline = true, Name = "xrComment", SizeF = new SizeF(750F, 14F) };
            xrComment.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Comment]"));
            xrLinked = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 160F), Multiline = true, Name = "xrLinked", SizeF = new SizeF(750F, 14F) };
            xrLinked.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[LinkedTransactionNumbers]"));
            GroupFooter1 = new GroupFooterBand() { HeightF = 60F, Name = "GroupFooter1" };
            xrLine2 = new XRLine() { LocationFloat = new PointFloat(0F, 0F), Name = "xrLine2", SizeF = new SizeF(750F, 2F) };
            xrTotalQtyLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(440F, 4F), Multiline = true, Name = "xrTotalQtyLabel", SizeF = new SizeF(150F, 14F), Text = "Total Qty:" };
            xrTotalQty = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(590F, 4F), Multiline = true, Name = "xrTotalQty", SizeF = new SizeF(160F, 14F) };
            xrTotalQty.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TotalOrderCountPrint]"));
            xrTotalCostLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(440F, 18F), Multiline = true, Name = "xrTotalCostLabel", SizeF = new SizeF(150F, 14F), Text = "Total Cost:" };
            xrTotalCost = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(590F, 18F), Multiline = true, Name = "xrTotalCost", SizeF = new SizeF(160F, 14F) };
            xrTotalCost.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TotalCalcExtCostSumPrint]"));
            xrOrderTotalLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(440F, 32F), Multiline = true, Name = "xrOrderTotalLabel", SizeF = new SizeF(150F, 14F), Text = "Order Total:" };
            xrOrderTotal = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(590F, 32F), Multiline = true, Name = "xrOrderTotal", SizeF = new SizeF(160F, 14F) };
            xrOrderTotal.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[OrderTotalPrint]"));
            xrDocTrailer = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 46F), Multiline = true, Name = "xrDocTrailer", SizeF = new SizeF(750F, 14F) };
            xrDocTrailer.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[DocTrailer]"));
            PageFooter = new PageFooterBand() { HeightF = 20F, Name = "PageFooter" };
            xrPageInfo1 = new XRPageInfo() { LocationFloat = new PointFloat(500F, 0F), Name = "xrPageInfo1", SizeF = new SizeF(250F, 14F), TextFormatString = "Page {0} of {1}" };
            DetailReport = new DetailReportBand() { DataMember = "PurchaseOrderDetails", DataSource = objectDataSource1, Level = 0, Name = "DetailReport" };
            Detail1 = new DetailBand() { HeightF = 14F, Name = "Detail1" };
            xrValSku = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrValSku", SizeF = new SizeF(110F, 14F) };
            xrValSku.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Sku]"));
            xrValDescription = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(110F, 0F), Multiline = true, Name = "xrValDescription", SizeF = new SizeF(200F, 14F) };
            xrValDescription.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Description]"));
            xrValSize1 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(310F, 0F), Multiline = true, Name = "xrValSize1", SizeF = new SizeF(50F, 14F) };
            xrValSize1.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Size1]"));
            xrValSize2 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(360F, 0F), Multiline = true, Name = "xrValSize2", SizeF = new SizeF(50F, 14F) };
            xrValSize2.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Size2]"));
            xrValColor = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(410F, 0F), Multiline = true, Name = "xrValColor", SizeF = new SizeF(60F, 14F) };
            xrValColor.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Color]"));
            xrValNotes1 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(470F, 0F), Multiline = true, Name = "xrValNotes1", SizeF = new SizeF(60F, 14F) };
            xrValNotes1.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Notes1]"));
            xrValNotes2 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(530F, 0F), Multiline = true, Name = "xrValNotes2", SizeF = new SizeF(60F, 14F) };
            xrValNotes2.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Notes2]"));
            xrValQty = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(590F, 0F), Multiline = true, Name = "xrValQty", SizeF = new SizeF(50F, 14F) };
            xrValQty.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[OrderQuantity]"));
            xrValCost = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(640F, 0F), Multiline = true, Name = "xrValCost", SizeF = new SizeF(55F, 14F) };
            xrValCost.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[UnitCostPrint]"));
            xrValExt = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(695F, 0F), Multiline = true, Name = "xrValExt", SizeF = new SizeF(55F, 14F) };
            xrValExt.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[UnitCostExtPrint]"));
            GroupHeader3 = new GroupHeaderBand() { HeightF = 16F, Name = "GroupHeader3" };
            xrColSku = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrColSku", SizeF = new SizeF(110F, 14F), Text = "SKU" };
            xrColDescription = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(110F, 0F), Multiline = true, Name = "xrColDescription", SizeF = new SizeF(200F, 14F), Text = "Description" };
            xrColSize1 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(310F, 0F), Multiline = true, Name = "xrColSize1", SizeF = new SizeF(50F, 14F), Text = "Size 1" };
            xrColSize2 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(360F, 0F), Multiline = true, Name = "xrColSize2", SizeF = new SizeF(50F, 14F), Text = "Size 2" };
            xrColColor = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(410F, 0F), Multiline = true, Name = "xrColColor", SizeF = new SizeF(60F, 14F), Text = "Color" };
            xrColNotes1 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(470F, 0F), Multiline = true, Name = "xrColNotes1", SizeF = new SizeF(60F, 14F), Text = "Notes 1" };
            xrColNotes2 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(530F, 0F), Multiline = true, Name = "xrColNotes2", SizeF = new SizeF(60F, 14F), Text = "Notes 2" };
            xrColQty = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(590F, 0F), Multiline = true, Name = "xrColQty", SizeF = new SizeF(50F, 14F), Text = "Qty" };
            xrColCost = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(640F, 0F), Multiline = true, Name = "xrColCost", SizeF = new SizeF(55F, 14F), Text = "Cost" };
            xrColExt = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(695F, 0F), Multiline = true, Name = "xrColExt", SizeF = new SizeF(55F, 14F), Text = "Ext Cost" };
            xrLine1 = new XRLine() { LocationFloat = new PointFloat(0F, 14F), Name = "xrLine1", SizeF = new SizeF(750F, 2F) };
            GroupHeader2.Controls.AddRange(new XRControl[] { xrPictureBox1 });
            GroupHeader1.Controls.AddRange(new XRControl[] { xrCompanyName, xrTitle, xrPONumberLabel, xrPONumber, xrOrderDateLabel, xrOrderDate, xrVendorLabel, xrVendor, xrShipByLabel, xrShipBy, xrVendorAddress1Label, xrVendorAddress1, xrCancelAfterLabel, xrCancelAfter, xrVendorAddress2Label, xrVendorAddress2, xrTermsLabel, xrTerms, xrVendorCityLabel, xrVendorCity, xrCreatedByLabel, xrCreatedBy, xrVendorPhoneLabel, xrVendorPhone, xrReferenceLabel, xrReference, xrShipToLabel, xrShipTo, xrBillToLabel, xrBillTo, xrShipToAddressLabel, xrShipToAddress, xrBillToAddressLabel, xrBillToAddress, xrShipToCityLabel, xrShipToCity, xrBillToCityLabel, xrBillToCity, xrComment, xrLinked });
            GroupFooter1.Controls.AddRange(new XRControl[] { xrLine2, xrTotalQtyLabel, xrTotalQty, xrTotalCostLabel, xrTotalCost, xrOrderTotalLabel, xrOrderTotal, xrDocTrailer });
            PageFooter.Controls.AddRange(new XRControl[] { xrPageInfo1 });
            Detail1.Controls.AddRange(new XRControl[] { xrValSku, xrValDescription, xrValSize1, xrValSize2, xrValColor, xrValNotes1, xrValNotes2, xrValQty, xrValCost, xrValExt });
            GroupHeader3.Controls.AddRange(new XRControl[] { xrColSku, xrColDescription, xrColSize1, xrColSize2, xrColColor, xrColNotes1, xrColNotes2, xrColQty, xrColCost, xrColExt, xrLine1 });
            DetailReport.Bands.AddRange(new Band[] { Detail1, GroupHeader3 });
            Bands.AddRange(new Band[] { TopMargin, BottomMargin, GroupHeader2, GroupHeader1, GroupFooter1, PageFooter, DetailReport });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource1 });
            DataSource = objectDataSource1;
            Margins = new DevExpress.Drawing.DXMargins(50F, 50F, 50F, 50F);
        }

        #endregion
    }
}
