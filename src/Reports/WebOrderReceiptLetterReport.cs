using System.Collections.Generic;
using EntityServices.ViewModels;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Drawing;

namespace EntityServices.Reports
{
    /// <summary>
    /// Letter receipt of a web order, with its shipping address and shipments.
    /// </summary>
    public class WebOrderReceiptLetterReport : XtraReport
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
        private XRLabel xrWebOrderLabel;
        private XRLabel xrWebOrder;
        private XRLabel xrShipMethodLabel;
        private XRLabel xrShipMethod;
        private XRLabel xrShipToLabel;
        private XRLabel xrShipTo;
        private XRLabel xrShipAddress1;
        private XRLabel xrShipAddress2;
        private XRLabel xrShipCityStateZip;
        private XRLabel xrShipPhone;
        private GroupHeaderBand GroupHeader2;
        private XRLabel xrCompanyName;
        private GroupHeaderBand GroupHeader3;
        private XRPictureBox xrPictureBox1;
        private GroupFooterBand GroupFooter1;
        private XRLabel xrSubtotalLabel;
        private XRLabel xrSubtotal;
        private XRLabel xrShippingLabel;
        private XRLabel xrShipping;
        private XRLabel xrTaxesLabel;
        private XRLabel xrTaxes;
        private XRLabel xrTotalLabel;
        private XRLabel xrTotal;
        private XRLabel xrTenderTypes;
        private XRLabel xrTenderAmounts;
        private XRLabel xrPaymentsLabel;
        private XRLabel xrPayments;
        private XRSubreport xrSubreport1;
        private XRLabel xrDocTrailer;
        private DetailReportBand DetailReport;
        private DetailBand Detail1;
        private XRLabel xrValSku;
        private XRLabel xrValDescription;
        private XRLabel xrValQty;
        private XRLabel xrValPrice;
        private XRLabel xrValExt;
        private XRLabel xrNotes;
        private GroupHeaderBand GroupHeader5;
        private XRLabel xrColSku;
        private XRLabel xrColDescription;
        private XRLabel xrColQty;
        private XRLabel xrColPrice;
        private XRLabel xrColExt;
        private XRLine xrLine1;
        private ShippingDetailLetterSub _subReport;
        private IContainer components = null;

        public WebOrderReceiptLetterReport(bool showConsolidated)
        {
            InitializeComponent();
            if (showConsolidated)
                DetailReport.DataMember = "TransactionDetailsConsolidated";
        }

        public void LoadLogo()
        {
            if (EntityServices.Utilities.ImageUtils.Instance.LoadReceiptLogo(ref xrPictureBox1, true))
            {
                GroupHeader3.Visible = true;
                GroupHeader2.Visible = false;
            }
        }

        public void LoadShippingDetailReport(List<TransactionShippingDetailViewModel> shippingDetails)
        {
            _subReport = new ShippingDetailLetterSub { DataSource = shippingDetails };
            xrSubreport1.ReportSource = _subReport;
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
            objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components) { DataSource = typeof(EntityServices.ViewModels.TransactionWebOrderViewModel), Name = "objectDataSource1" };
            TopMargin = new TopMarginBand() { HeightF = 10F, Name = "TopMargin" };
            BottomMargin = new BottomMarginBand() { HeightF = 10F, Name = "BottomMargin" };
            GroupHeader1 = new GroupHeaderBand() { HeightF = 210F, Name = "GroupHeader1" };
            xrTitle = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrTitle", SizeF = new SizeF(750F, 14F) };
            xrTitle.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ReceiptTitleText]"));
            xrStoreName = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 14F), Multiline = true, Name = "xrStoreName", SizeF = new SizeF(750F, 14F) };
            xrStoreName.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[RecDisplayName]"));
            xrAddress1 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 28F), Multiline = true, Name = "xrAddress1", SizeF = new SizeF(750F, 14F) };
            xrAddress1.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Address1]"));
            xrCityStateZip = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 42F), Multiline = true, Name = "xrCityStateZip", SizeF = new SizeF(750F, 14F) };
            xrCityStateZip.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[CityStateZip]"));
            xrStorePhone = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 56F), Multiline = true, Name = "xrStorePhone", SizeF = new SizeF(750F, 14F) };
            xrStorePhone.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[StorePhone]"));
            xrReceiptNumLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 70F), Multiline = true, Name = "xrReceiptNumLabel", SizeF = new SizeF(100F, 14F), Text = "Receipt #:" };
            xrReceiptNum = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 70F), Multiline = true, Name = "xrReceiptNum", SizeF = new SizeF(650F, 14F) };
            xrReceiptNum.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TransactionNumber]"));
            xrDateLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 84F), Multiline = true, Name = "xrDateLabel", SizeF = new SizeF(100F, 14F), Text = "Date:" };
            xrDate = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 84F), Multiline = true, Name = "xrDate", SizeF = new SizeF(650F, 14F) };
            xrDate.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[StartDatePrint]"));
            xrCustomerLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 98F), Multiline = true, Name = "xrCustomerLabel", SizeF = new SizeF(100F, 14F), Text = "Customer:" };
            xrCustomer = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 98F), Multiline = true, Name = "xrCustomer", SizeF = new SizeF(650F, 14F) };
            xrCustomer.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[CustomerReceiptPrintInfo]"));
            xrWebOrderLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 112F), Multiline = true, Name = "xrWebOrderLabel", SizeF = new SizeF(100F, 14F), Text = "Web Order #:" };
            xrWebOrder = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 112F), Multiline = true, Name = "xrWebOrder", SizeF = new SizeF(650F, 14F) };
            xrWebOrder.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[WebOrderNumber]"));
            xrShipMethodLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 126F), Multiline = true, Name = "xrShipMethodLabel", SizeF = new SizeF(100F, 14F), Text = "Shipping:" };
            xrShipMethod = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 126F), Multiline = true, Name = "xrShipMethod", SizeF = new SizeF(650F, 14F) };
            xrShipMethod.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[SelectedShippingMethod]"));
            xrShipToLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 140F), Multiline = true, Name = "xrShipToLabel", SizeF = new SizeF(100F, 14F), Text = "Ship To:" };
            xrShipTo = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 140F), Multiline = true, Name = "xrShipTo", SizeF = new SizeF(650F, 14F) };
            xrShipTo.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[WebShipCustomer]"));
            xrShipAddress1 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 154F), Multiline = true, Name = "xrShipAddress1", SizeF = new SizeF(650F, 14F) };
            xrShipAddress1.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[WebShipAddress1]"));
            xrShipAddress2 = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 168F), Multiline = true, Name = "xrShipAddress2", SizeF = new SizeF(650F, 14F) };
            xrShipAddress2.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[WebShipAddress2]"));
            xrShipCityStateZip = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 182F), Multiline = true, Name = "xrShipCityStateZip", SizeF = new SizeF(650F, 14F) };
            xrShipCityStateZip.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "Concat([WebShipCity], ', ', [WebShipState], ' ', [WebShipZip])"));
            xrShipPhone = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(100F, 196F), Multiline = true, Name = "xrShipPhone", SizeF = new SizeF(650F, 14F) };
            xrShipPhone.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[WebShipPhone]"));
            GroupHeader2 = new GroupHeaderBand() { HeightF = 20F, Level = 1, Name = "GroupHeader2" };
            xrCompanyName = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrCompanyName", SizeF = new SizeF(750F, 14F) };
            xrCompanyName.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[CompanyName]"));
            GroupHeader3 = new GroupHeaderBand() { HeightF = 75F, Level = 2, Visible = false, Name = "GroupHeader3" };
            xrPictureBox1 = new XRPictureBox() { LocationFloat = new PointFloat(0F, 0F), Name = "xrPictureBox1", SizeF = new SizeF(750F, 73F), Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage };
            GroupFooter1 = new GroupFooterBand() { HeightF = 112F, Name = "GroupFooter1" };
            xrSubtotalLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrSubtotalLabel", SizeF = new SizeF(650F, 14F), Text = "SubTotal:" };
            xrSubtotal = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(650F, 0F), Multiline = true, Name = "xrSubtotal", SizeF = new SizeF(100F, 14F), TextFormatString = "{0:C}" };
            xrSubtotal.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Subtotal]"));
            xrShippingLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 14F), Multiline = true, Name = "xrShippingLabel", SizeF = new SizeF(650F, 14F) };
            xrShippingLabel.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ShippingChargeLabel]"));
            xrShipping = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(650F, 14F), Multiline = true, Name = "xrShipping", SizeF = new SizeF(100F, 14F), TextFormatString = "{0:C}" };
            xrShipping.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ShippingCharge]"));
            xrTaxesLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 28F), Multiline = true, Name = "xrTaxesLabel", SizeF = new SizeF(650F, 14F), Text = "Taxes:" };
            xrTaxes = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(650F, 28F), Multiline = true, Name = "xrTaxes", SizeF = new SizeF(100F, 14F), TextFormatString = "{0:C}" };
            xrTaxes.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TaxesStandard]"));
            xrTotalLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 42F), Multiline = true, Name = "xrTotalLabel", SizeF = new SizeF(650F, 14F) };
            xrTotalLabel.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TotalLabel]"));
            xrTotal = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(650F, 42F), Multiline = true, Name = "xrTotal", SizeF = new SizeF(100F, 14F), TextFormatString = "{0:C}" };
            xrTotal.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Total]"));
            xrTenderTypes = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 56F), Multiline = true, Name = "xrTenderTypes", SizeF = new SizeF(650F, 14F) };
            xrTenderTypes.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ReceiptTenderTypes]"));
            xrTenderAmounts = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(650F, 56F), Multiline = true, Name = "xrTenderAmounts", SizeF = new SizeF(100F, 14F), TextFormatString = "{0:C}" };
            xrTenderAmounts.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ReceiptTenderAmounts]"));
            xrPaymentsLabel = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 70F), Multiline = true, Name = "xrPaymentsLabel", SizeF = new SizeF(650F, 14F) };
            xrPaymentsLabel.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TotalPaymentsLabel]"));
            xrPayments = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(650F, 70F), Multiline = true, Name = "xrPayments", SizeF = new SizeF(100F, 14F), TextFormatString = "{0:C}" };
            xrPayments.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[TotalPayments]"));
            xrSubreport1 = new XRSubreport() { LocationFloat = new PointFloat(0F, 84F), Name = "xrSubreport1", SizeF = new SizeF(750F, 14F) };
            xrDocTrailer = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 98F), Multiline = true, Name = "xrDocTrailer", SizeF = new SizeF(750F, 14F) };
            xrDocTrailer.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[DocTrailer]"));
            DetailReport = new DetailReportBand() { DataMember = "TransactionDetails", DataSource = objectDataSource1, Level = 0, Name = "DetailReport" };
            Detail1 = new DetailBand() { HeightF = 42F, Name = "Detail1" };
            xrValSku = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrValSku", SizeF = new SizeF(150F, 14F) };
            xrValSku.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[SkuPrint]"));
            xrValDescription = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(150F, 0F), Multiline = true, Name = "xrValDescription", SizeF = new SizeF(350F, 14F) };
            xrValDescription.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[DescriptionPrint]"));
            xrValQty = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(500F, 0F), Multiline = true, Name = "xrValQty", SizeF = new SizeF(100F, 14F) };
            xrValQty.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[QuantityPrint]"));
            xrValPrice = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(600F, 0F), Multiline = true, Name = "xrValPrice", SizeF = new SizeF(75F, 14F), TextFormatString = "{0:C}" };
            xrValPrice.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[UnitPrice]"));
            xrValExt = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(675F, 0F), Multiline = true, Name = "xrValExt", SizeF = new SizeF(75F, 14F), TextFormatString = "{0:C}" };
            xrValExt.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[ExtPrice]"));
            xrNotes = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(10F, 28F), Multiline = true, Name = "xrNotes", SizeF = new SizeF(740F, 14F) };
            xrNotes.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", "[Notes]"));
            GroupHeader5 = new GroupHeaderBand() { HeightF = 28F, Name = "GroupHeader5" };
            xrColSku = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(0F, 0F), Multiline = true, Name = "xrColSku", SizeF = new SizeF(150F, 14F), Text = "SKU" };
            xrColDescription = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(150F, 0F), Multiline = true, Name = "xrColDescription", SizeF = new SizeF(350F, 14F), Text = "Description" };
            xrColQty = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(500F, 0F), Multiline = true, Name = "xrColQty", SizeF = new SizeF(100F, 14F), Text = "Qty" };
            xrColPrice = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(600F, 0F), Multiline = true, Name = "xrColPrice", SizeF = new SizeF(75F, 14F), Text = "Price" };
            xrColExt = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(675F, 0F), Multiline = true, Name = "xrColExt", SizeF = new SizeF(75F, 14F), Text = "Ext Price" };
            xrLine1 = new XRLine() { LocationFloat = new PointFloat(0F, 14F), Name = "xrLine1", SizeF = new SizeF(750F, 2F) };
            GroupHeader1.Controls.AddRange(new XRControl[] { xrTitle, xrStoreName, xrAddress1, xrCityStateZip, xrStorePhone, xrReceiptNumLabel, xrReceiptNum, xrDateLabel, xrDate, xrCustomerLabel, xrCustomer, xrWebOrderLabel, xrWebOrder, xrShipMethodLabel, xrShipMethod, xrShipToLabel, xrShipTo, xrShipAddress1, xrShipAddress2, xrShipCityStateZip, xrShipPhone });
            GroupHeader2.Controls.AddRange(new XRControl[] { xrCompanyName });
            GroupHeader3.Controls.AddRange(new XRControl[] { xrPictureBox1 });
            GroupFooter1.Controls.AddRange(new XRControl[] { xrSubtotalLabel, xrSubtotal, xrShippingLabel, xrShipping, xrTaxesLabel, xrTaxes, xrTotalLabel, xrTotal, xrTenderTypes, xrTenderAmounts, xrPaymentsLabel, xrPayments, xrSubreport1, xrDocTrailer });
            Detail1.Controls.AddRange(new XRControl[] { xrValSku, xrValDescription, xrValQty, xrValPrice, xrValExt, xrNotes });
            GroupHeader5.Controls.AddRange(new XRControl[] { xrColSku, xrColDescription, xrColQty, xrColPrice, xrColExt, xrLine1 });
            DetailReport.Bands.AddRange(new Band[] { Detail1, GroupHeader5 });
            Bands.AddRange(new Band[] { TopMargin, BottomMargin, GroupHeader1, GroupHeader2, GroupHeader3, GroupFooter1, DetailReport });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource1 });
            DataSource = objectDataSource1;
            Margins = new DevExpress.Drawing.DXMargins(50F, 50F, 50F, 50F);
        }

        #endregion
    }
}
