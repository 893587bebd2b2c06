using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace EntityServices.Reports {
    public partial class Receipt40ColStreamlined : XtraReport {
        private EpsReceipt40ColSub _subReport;
        private ShippingDetail40ColSub _subReport2;
        private VoidedTender40ColSub _subReport3;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        private GroupHeaderBand GroupHeader1;
        private XRLabel xrLabel1;
        private XRLabel xrLabel4;
        private XRLabel xrStoreName;
        private XRLabel xrLabel2;
        private XRLabel xrLabel5;
        private XRLabel xrLabel6;
        private XRLabel xrLabel7;
        private XRLabel xrDate;
        private XRLabel xrValuCompletedOn;
        private XRLabel xrLabel11;
        private XRLabel xrLabel10;
        private DetailReportBand DetailReport;
        private DetailBand Detail1;
        private XRLabel xrLabel14;
        private XRLine xrLine2;
        private XRLabel xrLabel17;
        private XRLabel xrLabel16;
        private XRLabel xrLabel15;
        private XRLine xrLine3;
        private XRLabel xrLabel22;
        private XRLabel xrLabel21;
        private XRLabel xrLabel20;
        private XRLabel xrLabel19;
        private GroupFooterBand GroupFooter1;
        private XRLabel xrLabel28;
        private XRLabel xrLabel27;
        private XRLabel xrLabel26;
        private XRLabel xrLabel25;
        private XRLabel xrLabel24;
        private XRLabel xrLabel23;
        private XRLine xrLine4;
        private XRLabel xrLabel29;
        private XRLabel xrAmountDue;
        private XRLabel xrLabel33;
        private XRLabel xrAmountDueValue;
        private XRLabel xrLabel31;
        private XRLabel xrLabel35;
        private XRLabel xrLabel36;
        private XRLabel xrLabel38;
        private XRLabel xrLabel37;
        private XRLabel xrDiscountInfoLabel;
        private XRLabel printTenderHistoryAmount;
        private XRLabel printHeaderTender_Type;
        private XRLabel printTenderHeader_date;
        private XRLabel printTenderHeader_Title;
        private XRLabel xrLabel46;
        private XRLabel xrLabel48;
        private XRLabel xrLabel47;
        private XRLabel xrLabel50;
        private XRLabel xrLabel49;
        private XRLabel xrLabel52;
        private XRLabel xrLabel51;
        private XRPictureBox xrPictureBox1;
        private GroupHeaderBand GroupHeader2;
        private GroupHeaderBand GroupHeader3;
        private GroupHeaderBand GroupHeader4;
        private XRSubreport xrSubreport1;
        private XRSubreport xrSubreport2;
        private XRLabel deliveryInfoString;
        private XRLabel xrLabel54;
        private XRLabel xrLabel12;
        private XRLine xrLine7;
        private XRPanel customerPanel;
        private DetailReportBand DetailReport1;
        private DetailBand Detail2;
        private XRLabel xrlStoreCredit;
        private XRLabel xrlSC;
        private XRLabel xrLabel63;
        private XRLabel xrLabel3;
        private XRLabel xrLabel64;
        private XRLabel xrLabel65;
        private XRLabel xrLabel66;
        private XRLabel serialNumber;
        private XRLabel xlIsVoided;
        private XRBarCode xrBarCode1;
        private XRLabel lblDiscountsText;
        private XRLabel lblDiscountsVal;
        private XRSubreport xrSubreport3;
        private XRLabel xrLabel39;
        private XRLabel xrLabel30;
        private XRLabel xrLabel40;
        private XRLabel xrLabel42;
        private XRLabel xrLabel43;
        private XRLabel xrLabel44;
        private XRLabel xrLabel45;
        private XRLabel xrLabel53;
        private XRLine xrLine1;
        private GroupHeaderBand GroupHeader5;
        private XRLabel xrLabel70;
        private XRLabel xrCompletedOn;
        private XRLabel xrlLoyalty;
        private XRLabel xrLoyaltyEarned;
        private XRLabel xrLabel8;
        private XRLabel xrLabel55;
        private XRLabel xrHeaderUDF1;
        private XRLabel xrHEaderUDF1Label;
        private XRLabel xrHeaderUdf2;
        private XRLabel xrHeaderUdf2Label;
        private XRLabel xrLabel32;
        private XRLabel xrLabel41;
        private XRLabel xrLabel56;
        private XRLabel xrLabel57;
        private XRLabel xrLabel58;
        private XRLabel xrLabel34;
        private XRLabel xrLabel59;
        private XRLabel xrLabel60;
        private XRLabel xrLabel61;
        private XRLabel xrLabel62;
        private GroupHeaderBand GroupHeader6;
        private XRLabel xrLabel86;
        private XRLabel xrLabel91;
        private XRLabel xrLabel88;
        private XRLabel xrLabel89;
        private XRLabel xrLabel90;
        private XRLabel xrLabel92;
        private XRLabel xrLabel9;
        private XRLabel xrLabel13;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private bool _hideStoreCredit;

        public Receipt40ColStreamlined(EntityServices.Models.ReceiptPrintParams printParams) {
            InitializeComponent();
            if (printParams.ShowConsolidated) DetailReport.DataMember = "TransactionDetailsConsolidated";
            xrStoreName.Visible = printParams.ShowStoreName;
            lblDiscountsText.Visible = !printParams.HideTotalDiscounts;
            lblDiscountsVal.Visible = !printParams.HideTotalDiscounts;
            xrDiscountInfoLabel.Visible = !printParams.HideLineDiscounts;
            _hideStoreCredit = printParams.HideStoreCredit;
            xrlStoreCredit.Visible = !printParams.HideStoreCredit;
            xrlSC.Visible = !printParams.HideStoreCredit;
            xrlLoyalty.Visible = !printParams.HideLoyalty;
            xrLoyaltyEarned.Visible = !printParams.HideLoyalty;
            xrLabel27.Text = string.IsNullOrWhiteSpace(printParams.TaxLabel) ? "Taxes:" : printParams.TaxLabel.EndsWith(":") ? printParams.TaxLabel : printParams.TaxLabel + ":";
            XRColumnSortOrder sortOrder = printParams.ReceiptSortAscending ? XRColumnSortOrder.Ascending : XRColumnSortOrder.Descending;
            xrHeaderUDF1.Visible = printParams.ShowHeaderUdf1;
            xrHEaderUDF1Label.Visible = printParams.ShowHeaderUdf1;
            xrHeaderUdf2.Visible = printParams.ShowHeaderUdf2;
            xrHeaderUdf2Label.Visible = printParams.ShowHeaderUdf2;
            switch (printParams.ReceiptSortFieldEnum) {
                case EntityServices.Enums.ReceiptSortFieldEnum.Sku:
                    Detail1.SortFields.Add(new GroupField("SkuPrint", sortOrder));
                    break;
                case EntityServices.Enums.ReceiptSortFieldEnum.Skuextended:
                    Detail1.SortFields.Add(new GroupField("ProductSkuExtended", sortOrder));
                    break;
                case EntityServices.Enums.ReceiptSortFieldEnum.Description:
                    Detail1.SortFields.Add(new GroupField("DescriptionPrint", sortOrder));
                    break;
                case EntityServices.Enums.ReceiptSortFieldEnum.Notes:
                    Detail1.SortFields.Add(new GroupField("Notes", sortOrder));
                    break;
                case EntityServices.Enums.ReceiptSortFieldEnum.Sequence:
                default:
                    Detail1.SortFields.Add(new GroupField("Id", sortOrder));
                    break;
            }
        }

        public Receipt40ColStreamlined(EntityServices.Models.ReceiptPrintParams printParams, RT2_5.Models.CompanyLabel companyLabel) {
            InitializeComponent();
            if (printParams.ShowConsolidated) DetailReport.DataMember = "TransactionDetailsConsolidated";
            xrStoreName.Visible = printParams.ShowStoreName;
            lblDiscountsText.Visible = !printParams.HideTotalDiscounts;
            lblDiscountsVal.Visible = !printParams.HideTotalDiscounts;
            xrDiscountInfoLabel.Visible = !printParams.HideLineDiscounts;
            _hideStoreCredit = printParams.HideStoreCredit;
            xrlStoreCredit.Visible = !printParams.HideStoreCredit;
            xrlSC.Visible = !printParams.HideStoreCredit;
            xrlLoyalty.Visible = !printParams.HideLoyalty;
            xrLoyaltyEarned.Visible = !printParams.HideLoyalty;
            xrLabel27.Text = string.IsNullOrWhiteSpace(companyLabel.TaxLabel) ? "Taxes:" : companyLabel.TaxLabel.EndsWith(":") ? companyLabel.TaxLabel : companyLabel.TaxLabel + ":";
            XRColumnSortOrder sortOrder = printParams.ReceiptSortAscending ? XRColumnSortOrder.Ascending : XRColumnSortOrder.Descending;
            switch (printParams.ReceiptSortFieldEnum) {
                case EntityServices.Enums.ReceiptSortFieldEnum.Sku:
                    Detail1.SortFields.Add(new GroupField("SkuPrint", sortOrder));
                    break;
                case EntityServices.Enums.ReceiptSortFieldEnum.Skuextended:
                    Detail1.SortFields.Add(new GroupField("ProductSkuExtended", sortOrder));
                    break;
                case EntityServices.Enums.ReceiptSortFieldEnum.Description:
                    Detail1.SortFields.Add(new GroupField("DescriptionPrint", sortOrder));
                    break;
                case EntityServices.Enums.ReceiptSortFieldEnum.Notes:
                    Detail1.SortFields.Add(new GroupField("Notes", sortOrder));
                    break;
                case EntityServices.Enums.ReceiptSortFieldEnum.Sequence:
                    break;
            }
        }

        public Receipt40ColStreamlined(RT2_5.Models.PrinterLayout layout, bool showStoreName, bool hideLineDiscounts, bool hideTotalDiscounts, bool showConsolidated) {
            InitializeComponent();
            if (showConsolidated) DetailReport.DataMember = "TransactionDetailsConsolidated";
            xrStoreName.Visible = showStoreName;
            lblDiscountsText.Visible = !hideTotalDiscounts;
            lblDiscountsVal.Visible = !hideTotalDiscounts;
            xrDiscountInfoLabel.Visible = !hideLineDiscounts;
        }

        public void LoadLogo(string imageLocation) {
            if (string.IsNullOrWhiteSpace(imageLocation)) {
                GroupHeader3.Visible = false;
                GroupHeader2.Visible = true;
            } else {
                xrPictureBox1.ImageUrl = imageLocation;
                GroupHeader3.Visible = true;
                GroupHeader2.Visible = false;
            }
        }

        public void LoadLogo() {
            if (EntityServices.Utilities.ImageUtils.Instance.LoadReceiptLogo(ref xrPictureBox1, true)) {
                GroupHeader3.Visible = true;
                GroupHeader2.Visible = false;
            } else {
                GroupHeader3.Visible = false;
                GroupHeader2.Visible = true;
            }
        }

        public void SetAsReturn() {
            xrDiscountInfoLabel.Visible = false;
            xrValuCompletedOn.Visible = false;
            xrCompletedOn.Visible = false;
        }

        public void LoadEpsSubReport(List<EntityServices.Models.CardResponseBase> epsList) {
            _subReport = new EpsReceipt40ColSub();
            _subReport.DataSource = epsList;
            xrSubreport1.ReportSource = _subReport;
        }

        public void LoadShippingDetailReport(List<EntityServices.ViewModels.TransactionShippingDetailViewModel> shippingDetails) {
            _subReport2 = new ShippingDetail40ColSub();
            var groups = shippingDetails != null
                ? shippingDetails.GroupBy(r => new { r.TimeStamp, r.DeliveryType, r.TrackingNumber })
                : null;
            var details = new List<EntityServices.ViewModels.TransactionShippingDetailViewModel>();
            if (groups != null) {
                foreach (var group in groups) {
                    details.Add(new EntityServices.ViewModels.TransactionShippingDetailViewModel(group.ToList()));
                }
            }
            _subReport2.DataSource = details;
            xrSubreport2.ReportSource = _subReport2;
        }

        public void LoadShippingDetailReport(List<RT2_5.Models.viewTransactionShippingDetail> shippingDetails) {
            _subReport2 = new ShippingDetail40ColSub();
            var groups = shippingDetails != null
                ? shippingDetails.GroupBy(r => new { TimeStamp = r.TimeStamp.Date, r.DeliveryType, r.TrackingNumber })
                : null;
            var details = new List<EntityServices.ViewModels.TransactionShippingDetailViewModel>();
            if (groups != null) {
                foreach (var group in groups) {
                    details.Add(new EntityServices.ViewModels.TransactionShippingDetailViewModel(group.ToList()));
                }
            }
            _subReport2.DataSource = details;
            xrSubreport2.ReportSource = _subReport2;
        }

        public void LoadVoidedTendersReport(List<EntityServices.ViewModels.ReceiptTenderViewModel> voidedTenders) {
            _subReport3 = new VoidedTender40ColSub();
            _subReport3.DataSource = voidedTenders;
            xrSubreport3.ReportSource = _subReport3;
        }

        private void xrBarCode2_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
        }

        private void ReceiptReport_AfterPrint(object sender, EventArgs e) {
        }

        public void SetSalesOrder() {
            xrAmountDue.Visible = true;
            xrAmountDueValue.Visible = true;
            xrValuCompletedOn.Visible = true;
            xrCompletedOn.Visible = true;
            xrDate.Text = "Start Date:";
        }

        public void HideBarcode() {
            xrBarCode1.Visible = false;
        }

        private void Receipt40ColStreamlined_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e) {
            object customerCode = GetCurrentColumnValue("CustomerCode");
            object storeCredit = GetCurrentColumnValue("StoreCredit");
            xrlStoreCredit.Visible = false;
            xrlSC.Visible = false;
            customerPanel.Visible = false;
            long customerId;
            if (long.TryParse(customerCode != null ? customerCode.ToString() : null, out customerId)) {
                customerPanel.Visible = customerId > 0L;
                decimal creditAmount;
                if (decimal.TryParse(storeCredit != null ? storeCredit.ToString() : null, out creditAmount)) {
                    xrlStoreCredit.Visible = creditAmount > decimal.Zero && !_hideStoreCredit;
                    xrlSC.Visible = xrlStoreCredit.Visible;
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
