/*
 * Builds a 40-column receipt report and configures it in stages. A constructor first sets band
 * visibility, the tax caption and the line-item sort order from print options. Callers then use
 * the loader methods to choose the logo header, attach the card-response, shipping and
 * voided-tender sub-reports, and switch the captions for returns or sales orders. At print time
 * ReceiptReport_BeforePrint reads the current row's CustomerCode and StoreCredit values and sets
 * the customer panel and store-credit labels. Because that handler resets those labels, the
 * store-credit hide option is kept in a field instead of being applied only once in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using EntityServices.Enums;
using EntityServices.Models;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using RT2_5.Models;

namespace EntityServices.Reports
{
    /// <summary>
    /// XtraReport for generating pdf receipts that fit a 40 column format.
    /// </summary>
    public partial class Receipt40ColV2 : XtraReport
    {

        /// <summary>
        /// Each sub-report field holds the instance created by the most recent call to its loader
        /// method. A later call replaces it with a fresh sub-report bound to the new list.
        /// </summary>
        private EpsReceipt40ColSub _subReport;
        private ShippingDetail40ColSub _subReport2;
        private VoidedTender40ColSub _subReport3;

        private ObjectDataSource objectDataSource1;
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
        private XRLabel xrLabel13;
        private XRLine xrLine2;
        private XRLabel xrLabel17;
        private XRLabel xrLabel16;
        private XRLabel xrLabel15;
        private XRLine xrLine3;
        private XRLabel xrLabel22;
        private XRLabel xrLabel21;
        private XRLabel xrLabel20;
        private XRLabel xrLabel19;
        private XRLabel xrLabel18;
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
        private XRLabel xrLabel9;
        private XRLabel xrLabel55;
        private XRLabel xrHeaderUDF1;
        private XRLabel xrHeaderUdf2;
        private XRLabel xrHEaderUDF1Label;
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
        private XRLabel xrLabel92;
        private XRLabel xrLabel90;
        private XRLabel xrLabel89;
        private XRLabel xrLabel88;
        private XRLabel xrLabel91;
        private XRLabel xrLabel86;
        private XRLabel xrLabel67;
        /// <summary>
        /// Container for designer-created components, released in Dispose when disposing is true.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Copied from the print params by the first two constructors. The third constructor leaves
        /// it false, so store credit can appear there whenever the current row shows a positive
        /// credit.
        /// </summary>
        private bool _hideStoreCredit;


        /// <summary>
        /// Applies every print option to the designer layout, including header UDF visibility and a
        /// sort field for the line items. The tax caption comes from printParams.TaxLabel, with a
        /// colon appended when missing: "VAT" becomes "VAT:", "GST:" stays unchanged, and a null or
        /// blank label becomes "Taxes:".
        /// </summary>
        public Receipt40ColV2(ReceiptPrintParams printParams)
        {
            InitializeComponent();
            _hideStoreCredit = printParams.HideStoreCredit;
            
            // Rebinds the line-item detail band to the consolidated collection, so lines are drawn
            // from it instead of the designer's default member.
            if (printParams.ShowConsolidated)
                DetailReport.DataMember = "TransactionDetailsConsolidated";
            xrStoreName.Visible = printParams.ShowStoreName;
            lblDiscountsText.Visible = !printParams.HideTotalDiscounts;
            lblDiscountsVal.Visible = !printParams.HideTotalDiscounts;
            xrDiscountInfoLabel.Visible = !printParams.HideLineDiscounts;
            // This only sets the starting state; ReceiptReport_BeforePrint recomputes both
            // store-credit labels when it runs, using _hideStoreCredit together with the row's
            // credit.
            xrlStoreCredit.Visible = !printParams.HideStoreCredit;
            xrlSC.Visible = !printParams.HideStoreCredit;
            xrlLoyalty.Visible = !printParams.HideLoyalty;
            xrLoyaltyEarned.Visible = !printParams.HideLoyalty;

            //label handling for tax:
            xrLabel27.Text = string.IsNullOrWhiteSpace(printParams.TaxLabel) ? "Taxes:" :
                printParams.TaxLabel.EndsWith(":") ? printParams.TaxLabel : printParams.TaxLabel + ":";

            // One direction is used for whichever field the switch picks; a false
            // ReceiptSortAscending gives a descending sort.
            var sortOrder = printParams.ReceiptSortAscending ? XRColumnSortOrder.Ascending : XRColumnSortOrder.Descending;

            // Only this constructor touches the header UDF labels; the other two leave them as the
            // designer set them.
            xrHeaderUDF1.Visible = printParams.ShowHeaderUdf1;
            xrHEaderUDF1Label.Visible = printParams.ShowHeaderUdf1;
            xrHeaderUdf2.Visible = printParams.ShowHeaderUdf2;
            xrHeaderUdf2Label.Visible = printParams.ShowHeaderUdf2;

            // Adds exactly one sort field to the line-item band. Sequence, and any enum value not
            // listed here, sorts by Id.
            switch (printParams.ReceiptSortFieldEnum)
            {
                case ReceiptSortFieldEnum.Sku:
                    Detail1.SortFields.Add(new GroupField("SkuPrint", sortOrder));
                    break;
                case ReceiptSortFieldEnum.Skuextended:
                    Detail1.SortFields.Add(new GroupField("ProductSkuExtended", sortOrder));
                    break;
                case ReceiptSortFieldEnum.Description:
                    Detail1.SortFields.Add(new GroupField("DescriptionPrint", sortOrder));
                    break;
                case ReceiptSortFieldEnum.Notes:
                    Detail1.SortFields.Add(new GroupField("Notes", sortOrder));
                    break;
                case ReceiptSortFieldEnum.Sequence:
                default:
                    Detail1.SortFields.Add(new GroupField("Id", sortOrder));
                    break;
            }
        }

        /// <summary>
        /// Same setup as the first constructor, except the tax caption is built from
        /// companyLabel.TaxLabel using the same colon and "Taxes:" rules. The header UDF labels are
        /// not changed here.
        /// </summary>
        public Receipt40ColV2(ReceiptPrintParams printParams, CompanyLabel companyLabel)
        {
            InitializeComponent();
            _hideStoreCredit = printParams.HideStoreCredit;

            if (printParams.ShowConsolidated)
                DetailReport.DataMember = "TransactionDetailsConsolidated";
            xrStoreName.Visible = printParams.ShowStoreName;
            lblDiscountsText.Visible = !printParams.HideTotalDiscounts;
            lblDiscountsVal.Visible = !printParams.HideTotalDiscounts;
            xrDiscountInfoLabel.Visible = !printParams.HideLineDiscounts;
            xrlStoreCredit.Visible = !printParams.HideStoreCredit;
            xrlSC.Visible = !printParams.HideStoreCredit;
            xrlLoyalty.Visible = !printParams.HideLoyalty;
            xrLoyaltyEarned.Visible = !printParams.HideLoyalty;
            
            //label handling for tax:
            xrLabel27.Text = string.IsNullOrWhiteSpace(companyLabel.TaxLabel) ? "Taxes:" : 
                companyLabel.TaxLabel.EndsWith(":") ? companyLabel.TaxLabel : companyLabel.TaxLabel + ":";


            var sortOrder = printParams.ReceiptSortAscending ? XRColumnSortOrder.Ascending : XRColumnSortOrder.Descending;

            switch (printParams.ReceiptSortFieldEnum)
            {
                case ReceiptSortFieldEnum.Sku:
                    Detail1.SortFields.Add(new GroupField("SkuPrint", sortOrder));
                    break;
                case ReceiptSortFieldEnum.Skuextended:
                    Detail1.SortFields.Add(new GroupField("ProductSkuExtended", sortOrder));
                    break;
                case ReceiptSortFieldEnum.Description:
                    Detail1.SortFields.Add(new GroupField("DescriptionPrint", sortOrder));
                    break;
                case ReceiptSortFieldEnum.Notes:
                    Detail1.SortFields.Add(new GroupField("Notes", sortOrder));
                    break;
                // Unlike the first constructor, Sequence adds no sort field here. Any unlisted
                // enum value adds none either, because this switch has no default branch.
                case ReceiptSortFieldEnum.Sequence:
                    break;
            }

        }

        /// <summary>
        /// Sets only the consolidated data member, store-name visibility and the discount labels.
        /// Store credit, loyalty, the tax caption and sorting keep their designer settings, and
        /// _hideStoreCredit stays false.
        /// </summary>
        public Receipt40ColV2(PrinterLayout layout, bool showStoreName, bool hideLineDiscounts, bool hideTotalDiscounts, bool showConsolidated)
        {
            InitializeComponent();
            if (showConsolidated)
                DetailReport.DataMember = "TransactionDetailsConsolidated";
            xrStoreName.Visible = showStoreName;
            lblDiscountsText.Visible = !hideTotalDiscounts;
            lblDiscountsVal.Visible = !hideTotalDiscounts;
            xrDiscountInfoLabel.Visible = !hideLineDiscounts;
        }

        /// <summary>
        /// Load the logo image from the given location.
        /// </summary>
        /// <param name="imageLocation"></param>
        public void LoadLogo(string imageLocation)
        {
            // GroupHeader3 carries the picture box and GroupHeader2 is the layout without a logo.
            // Each branch shows exactly one of them, so a null or blank location falls back to the
            // no-logo header.
            if (string.IsNullOrWhiteSpace(imageLocation))
            {
                GroupHeader3.Visible = false;
                GroupHeader2.Visible = true;
            }
            else
            {
                xrPictureBox1.ImageUrl = imageLocation;
                GroupHeader3.Visible = true;
                GroupHeader2.Visible = false;
            }
        }

        /// <summary>
        /// Automatically determine the logo URL from the ImageUtils class
        /// </summary>
        public void LoadLogo()
        {
            // The picture box is passed by ref, so the call can set or replace it. Its boolean
            // result alone decides which of the two header bands is shown.
            if (ImageUtils.Instance.LoadReceiptLogo(ref xrPictureBox1, true))
            {
                GroupHeader3.Visible = true;
                GroupHeader2.Visible = false;
            }
            else
            {
                GroupHeader3.Visible = false;
                GroupHeader2.Visible = true;
            }
        }

        /// <summary>
        /// Hides both completed-on labels. SetSalesOrder makes them visible again, so whichever of
        /// the two is called last decides their state.
        /// </summary>
        public void SetAsReturn()
        {
            xrValuCompletedOn.Visible = false;
            xrCompletedOn.Visible = false;
        }

        /// <summary>
        /// Load the EPS sub-report.
        /// </summary>
        /// <param name="epsList"></param>
        public void LoadEpsSubReport(List<CardResponseBase> epsList)
        {
            // A new sub-report is created on every call and bound directly to the given list,
            // without copying or filtering it.
            _subReport = new EpsReceipt40ColSub();
            _subReport.DataSource = epsList;
            xrSubreport1.ReportSource = _subReport;
        }

        /// <summary>
        /// Loads the shipping detail subreport using the <see cref="TransactionShippingDetailViewModel"/> type
        /// </summary>
        /// <param name="shippingDetails"></param>
        public void LoadShippingDetailReport(List<TransactionShippingDetailViewModel> shippingDetails)
        {
            // Shipping rows with equal TimeStamp, DeliveryType and TrackingNumber are merged into
            // one view model. For example, three rows with the same key plus one with another
            // tracking number give two entries.
            _subReport2 = new ShippingDetail40ColSub();

            //group shipping details by time stamp, delivery type, and tracking number
            var groupedList = shippingDetails?
                .GroupBy(r => new { r.TimeStamp, r.DeliveryType, r.TrackingNumber });

            //Create the new list of transaction shipping details
            var newShippingDetails = new List<TransactionShippingDetailViewModel>();
            // A null input list leaves newShippingDetails empty, so the sub-report is still
            // attached but is bound to an empty list.
            if (groupedList != null)
            foreach (var group in groupedList)
            {
                var entryList = group.ToList();
                newShippingDetails.Add(new TransactionShippingDetailViewModel(entryList));
            }

            _subReport2.DataSource = newShippingDetails;
            xrSubreport2.ReportSource = _subReport2;
        }

        /// <summary>
        /// Loads the shipping detail subreport using the viewTransactionShippingDetail type
        /// </summary>
        /// <param name="shippingDetails"></param>
        public void LoadShippingDetailReport(List<viewTransactionShippingDetail> shippingDetails)
        {
            // Groups on the date part of TimeStamp only. Rows from different times on the same day
            // with the same delivery type and tracking number merge, unlike the other overload,
            // which compares full timestamps.
            _subReport2 = new ShippingDetail40ColSub();

            //group shipping details by time stamp, delivery type, and tracking number
            var groupedList = shippingDetails?
                .GroupBy(r => new {TimeStamp = r.TimeStamp.Date, r.DeliveryType, r.TrackingNumber});

            //Create the new list of transaction shipping details
            var newShippingDetails = new List<TransactionShippingDetailViewModel>();
            // As in the other overload, a null list produces an empty data source instead of
            // leaving the sub-report unattached.
            if (groupedList != null)
            foreach (var group in groupedList)
            {
                var entryList = group.ToList();
                newShippingDetails.Add(new TransactionShippingDetailViewModel(entryList));
            }

            _subReport2.DataSource = newShippingDetails;
            xrSubreport2.ReportSource = _subReport2;
        }

        /// <summary>
        /// Set the Voided Tenders sub-report
        /// </summary>
        /// <param name="voidedTenders"></param>
        public void LoadVoidedTendersReport(List<ReceiptTenderViewModel> voidedTenders)
        {
            // Binds the voided tenders list as-is to a fresh sub-report and places it in the third
            // subreport control.
            _subReport3 = new VoidedTender40ColSub();
            _subReport3.DataSource = voidedTenders;
            xrSubreport3.ReportSource = _subReport3;
        }

        private void xrBarCode2_BeforePrint(object sender, CancelEventArgs e)
        {
        }

        private void ReceiptReport_AfterPrint(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Shows the amount-due and completed-on labels and changes the date caption to "Start
        /// Date:". This overrides an earlier SetAsReturn call.
        /// </summary>
        public void SetSalesOrder()
        {
            xrAmountDue.Visible = true;
            xrAmountDueValue.Visible = true;
            xrValuCompletedOn.Visible = true;
            xrCompletedOn.Visible = true;
            xrDate.Text = "Start Date:";
        }

        /// <summary>
        /// Values are read from the report's current data row at print time, so visibility follows
        /// the bound transaction rather than constructor options alone.
        /// </summary>
        private void ReceiptReport_BeforePrint(object sender, CancelEventArgs e)
        {
            object customerCode = GetCurrentColumnValue("CustomerCode");
            object storeCreditObject = GetCurrentColumnValue("StoreCredit");

            // This handler runs at print time, so the store-credit labels end up visible only when
            // the data shows a positive credit and the constructor did not set HideStoreCredit.
            xrlStoreCredit.Visible = false;
            xrlSC.Visible = false;
            customerPanel.Visible = false;  //start off with this being false.  Then determine if it needs to be true
            // If the customer code is null or not a whole number, the method returns here, leaving
            // the panel and both store-credit labels hidden.
            if (!long.TryParse(customerCode != null ? customerCode.ToString() : null, out var customerId))
                return;

            // Only a positive id shows the panel; a code of "0" parses but keeps it hidden, while
            // "1234" shows it.
            customerPanel.Visible = customerId > 0;

            // Store credit is only considered once the customer code has parsed. A missing or
            // non-numeric credit keeps both labels hidden even when the panel is shown.
            if (!decimal.TryParse(storeCreditObject != null ? storeCreditObject.ToString() : null, out var storeCredit))
                return;

            // Both conditions must hold: a credit of 12.50 with _hideStoreCredit false shows the
            // labels, while 0, any negative value, or the hide flag keeps them hidden.
            xrlStoreCredit.Visible = !_hideStoreCredit && storeCredit > 0;
            xrlSC.Visible = xrlStoreCredit.Visible;
        }

        public void HideBarcode()
        {
            // Hides the barcode; nothing in this class makes it visible again.
            xrBarCode1.Visible = false;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container before the base report disposes its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
