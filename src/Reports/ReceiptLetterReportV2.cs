/*
 * Builds a letter-format receipt as a DevExpress report, with a header, a band of transaction
 * lines, totals, an optional logo, a barcode and two subreports. Each constructor sets control
 * visibility, the tax label, the source of the lines (plain or consolidated) and how the lines are
 * sorted. Afterwards the caller may attach a shipping-detail subreport, a card-response subreport
 * and a logo, or hide the barcode. When the report prints, ReceiptLetterReport_BeforePrint reads
 * the current row and decides whether the customer panel and the store credit controls show. It
 * also uses the _hideStoreCredit flag that the constructor saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraReports.UI;
using EntityServices.Enums;
using EntityServices.Models;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using RT2_5.Models;


namespace EntityServices.Reports
{
    public partial class ReceiptLetterReportV2 : DevExpress.XtraReports.UI.XtraReport
    {

        #region SubReport References

        /// <summary>
        /// Shipping subreport, replaced on each call to LoadShippingDetailReport and shown through
        /// xrSubreport1.
        /// </summary>
        private ShippingDetailLetterSub _subReport1;

        /// <summary>
        /// Card-response subreport, replaced on each call to LoadEpsResponses and shown through
        /// xrSubreport2.
        /// </summary>
        private EpsReceiptLetterSub _subReport2;

        /// <summary>
        /// Store credit setting saved from the print options. BeforePrint needs it because it
        /// resets valStoreCredit to hidden and works out its visibility again. The layout-only
        /// constructor leaves this false.
        /// </summary>
        private bool _hideStoreCredit;

        #endregion


        #region Report Controls

        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLine xrLine1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrStoreName2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.DetailBand Detail1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel14;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLine xrLine2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel17;
        private DevExpress.XtraReports.UI.XRLabel xrLabel16;
        private DevExpress.XtraReports.UI.XRLabel xrLabel15;
        private DevExpress.XtraReports.UI.XRLine xrLine3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel22;
        private DevExpress.XtraReports.UI.XRLabel xrLabel21;
        private DevExpress.XtraReports.UI.XRLabel xrLabel20;
        private DevExpress.XtraReports.UI.XRLabel xrLabel19;
        private DevExpress.XtraReports.UI.XRLabel xrLabel18;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel28;
        private DevExpress.XtraReports.UI.XRLabel lblTaxes;
        private DevExpress.XtraReports.UI.XRLabel xrLabel26;
        private DevExpress.XtraReports.UI.XRLabel xrLabel25;
        private DevExpress.XtraReports.UI.XRLabel xrLabel24;
        private DevExpress.XtraReports.UI.XRLabel xrLabel23;
        private DevExpress.XtraReports.UI.XRLine xrLine4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel29;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel34;
        private DevExpress.XtraReports.UI.XRLabel xrLabel33;
        private DevExpress.XtraReports.UI.XRLabel xrLabel32;
        private DevExpress.XtraReports.UI.XRLabel xrLabel31;
        private DevExpress.XtraReports.UI.XRLabel xrLabel35;
        private DevExpress.XtraReports.UI.XRLabel xrLabel36;
        private DevExpress.XtraReports.UI.XRLabel xrLabel38;
        private DevExpress.XtraReports.UI.XRLabel xrLabel37;
        private DevExpress.XtraReports.UI.XRLabel xrLabel40;
        private DevExpress.XtraReports.UI.XRLabel xrLabel39;
        private DevExpress.XtraReports.UI.XRLabel xrDiscountPrintInfo;
        private DevExpress.XtraReports.UI.XRPanel xrCustomer;
        private DevExpress.XtraReports.UI.XRLabel xrLabel44;
        private DevExpress.XtraReports.UI.XRLabel xrLabel43;
        private DevExpress.XtraReports.UI.XRLabel xrLabel42;
        private DevExpress.XtraReports.UI.XRLabel xrLabel45;
        private DevExpress.XtraReports.UI.XRLabel xrLabel46;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel63;
        private DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel65;
        private DevExpress.XtraReports.UI.XRLabel xrLabel64;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader3;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRLabel xrStoreName1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel68;
        private DevExpress.XtraReports.UI.XRLabel xrLabel69;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel67;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel70;
        private DevExpress.XtraReports.UI.XRLabel xrLabel71;
        private DevExpress.XtraReports.UI.XRLabel xrLabel41;
        private DevExpress.XtraReports.UI.XRLabel xrLabel72;
        private DevExpress.XtraReports.UI.XRLine xrLine5;
        private DevExpress.XtraReports.UI.XRLabel xrSCLabel;
        private DevExpress.XtraReports.UI.XRLabel valStoreCredit;
        private DevExpress.XtraReports.UI.XRLabel xrLabel49;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel51;
        private DevExpress.XtraReports.UI.XRLabel xrLabel50;
        private DevExpress.XtraReports.UI.XRLabel xrLabel30;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel74;
        private DevExpress.XtraReports.UI.XRLabel xrLabel73;
        private DevExpress.XtraReports.UI.XRLabel xrLabel76;
        private DevExpress.XtraReports.UI.XRLabel xrLabel75;
        private DevExpress.XtraReports.UI.XRSubreport xrSubreport2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel48;
        private DevExpress.XtraReports.UI.XRLabel xrLabel47;
        private DevExpress.XtraReports.UI.XRLabel xrLabel66;
        private DevExpress.XtraReports.UI.XRLabel xrLabel77;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel27;
        private DevExpress.XtraReports.UI.XRLabel xrLabel78;
        private DevExpress.XtraReports.UI.XRLabel xrLabel79;
        private DevExpress.XtraReports.UI.XRLabel xrLabel52;
        private DevExpress.XtraReports.UI.XRLabel xrLabel80;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader5;
        private DevExpress.XtraReports.UI.XRLabel xrlLoyalty;
        private DevExpress.XtraReports.UI.XRLabel xrLoyaltyEarned;
        private DevExpress.XtraReports.UI.XRPanel xrPanel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel83;
        private DevExpress.XtraReports.UI.XRLabel xrLabel84;
        private DevExpress.XtraReports.UI.XRLabel xrLabel81;
        private DevExpress.XtraReports.UI.XRLabel xrLabel82;
        private DevExpress.XtraReports.UI.XRLabel xrLabel85;
        private DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel86;
        private DevExpress.XtraReports.UI.GroupFooterBand GroupFooter7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel87;
        private DevExpress.XtraReports.UI.XRLabel xrLabel88;
        private DevExpress.XtraReports.UI.XRLabel xrLabel89;
        private DevExpress.XtraReports.UI.XRLabel xrLabel62;
        private DevExpress.XtraReports.UI.XRLabel xrLabel60;
        private DevExpress.XtraReports.UI.XRLabel xrLabel61;
        private DevExpress.XtraReports.UI.XRLabel xrLabel58;
        private DevExpress.XtraReports.UI.XRLabel xrLabel59;
        private DevExpress.XtraReports.UI.XRLabel xrLabel54;
        private DevExpress.XtraReports.UI.XRLabel xrLabel56;
        private DevExpress.XtraReports.UI.XRLabel xrLabel55;
        private DevExpress.XtraReports.UI.XRLabel xrLabel53;
        private DevExpress.XtraReports.UI.XRLabel xrLabel57;
        private DevExpress.XtraReports.UI.XRLabel xrHeaderUdf2;
        private DevExpress.XtraReports.UI.XRLabel xrHeaderUdf2Label;
        private DevExpress.XtraReports.UI.XRLabel xrHEaderUDF1Label;
        private DevExpress.XtraReports.UI.XRLabel xrHeaderUDF1;
        private DevExpress.XtraReports.UI.XRLabel xlIsVoided;
        private DevExpress.XtraReports.UI.XRLabel xrLabel91;
        private DevExpress.XtraReports.UI.XRLabel xrLabel90;
        private DevExpress.XtraReports.UI.XRLabel xrLabel92;
        private DevExpress.XtraReports.UI.XRLabel xrLabel93;
        private DevExpress.XtraReports.UI.XRLabel xrLabel94;
        private DevExpress.XtraReports.UI.XRLabel xrLabel95;
        /// <summary>
        /// Container that Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion


        #region Construct and Init

        /// <summary>
        /// Applies every print option, including the header UDF toggles. Each call adds exactly one
        /// sort field to the detail band; Sequence and any unlisted value sort by "Id".
        /// </summary>
        public ReceiptLetterReportV2(ReceiptPrintParams printParams)
        {
            InitializeComponent();

            // Points the detail band at the consolidated line collection; otherwise it keeps the
            // data member set by InitializeComponent.
            if (printParams.ShowConsolidated)
                DetailReport.DataMember = "TransactionDetailsConsolidated";

            xrStoreName1.Visible = printParams.ShowStoreName;
            xrStoreName2.Visible = printParams.ShowStoreName;

            // Total-discount labels are shown and hidden as a pair.
            xrLabel39.Visible = !printParams.HideTotalDiscounts;
            xrLabel40.Visible = !printParams.HideTotalDiscounts;
            xrDiscountPrintInfo.Visible = !printParams.HideLineDiscounts;
            // This visibility lasts only until BeforePrint runs, which sets it again from the
            // row's StoreCredit and _hideStoreCredit.
            valStoreCredit.Visible = !printParams.HideStoreCredit;

            valStoreCredit.Visible = !printParams.HideStoreCredit;
            _hideStoreCredit = printParams.HideStoreCredit;

            xrlLoyalty.Visible = !printParams.HideLoyalty;
            xrLoyaltyEarned.Visible = !printParams.HideLoyalty;
            // Makes sure the tax label ends in a colon. For example, "Sales Tax" becomes "Sales
            // Tax:", "VAT:" stays as it is, and an empty, whitespace or null label becomes
            // "Taxes:".
            lblTaxes.Text = string.IsNullOrWhiteSpace(printParams?.TaxLabel) ? "Taxes:" : printParams.TaxLabel.EndsWith(":") ? printParams.TaxLabel : printParams.TaxLabel + ":";

            // Sort direction applied to whichever field the switch below picks.
            XRColumnSortOrder sortMethod =
                printParams.ReceiptSortAscending ? XRColumnSortOrder.Ascending : XRColumnSortOrder.Descending;

            xrHeaderUDF1.Visible = printParams.ShowHeaderUdf1;
            xrHEaderUDF1Label.Visible = printParams.ShowHeaderUdf1;
            xrHeaderUdf2.Visible = printParams.ShowHeaderUdf2;
            xrHeaderUdf2Label.Visible = printParams.ShowHeaderUdf2;

            // Picks the detail field to sort lines by; the string must match a property name in
            // the bound line model.
            switch (printParams.ReceiptSortFieldEnum)
            {
                case ReceiptSortFieldEnum.Sku:
                    Detail1.SortFields.Add(new GroupField("SkuPrint", sortMethod));
                    break;
                case ReceiptSortFieldEnum.Skuextended:
                    Detail1.SortFields.Add(new GroupField("ProductSkuExtended", sortMethod));
                    break;
                case ReceiptSortFieldEnum.Description:
                    Detail1.SortFields.Add(new GroupField("DescriptionPrint", sortMethod));
                    break;
                case ReceiptSortFieldEnum.Notes:
                    Detail1.SortFields.Add(new GroupField("Notes", sortMethod));
                    break;
                case ReceiptSortFieldEnum.Sequence:
                default:
                    Detail1.SortFields.Add(new GroupField("Id", sortMethod));
                    break;
            }
        }

        /// <summary>
        /// Like the first constructor, but the tax label comes from companyLabel instead of
        /// printParams, and the header UDF controls keep their InitializeComponent visibility.
        /// Sequence and unlisted values add no sort field here, so lines print in data-source
        /// order.
        /// </summary>
        public ReceiptLetterReportV2(ReceiptPrintParams printParams, CompanyLabel companyLabel)
        {
            InitializeComponent();

            if (printParams.ShowConsolidated)
                DetailReport.DataMember = "TransactionDetailsConsolidated";

            xrStoreName1.Visible = printParams.ShowStoreName;
            xrStoreName2.Visible = printParams.ShowStoreName;

            xrLabel39.Visible = !printParams.HideTotalDiscounts;
            xrLabel40.Visible = !printParams.HideTotalDiscounts;
            xrDiscountPrintInfo.Visible = !printParams.HideLineDiscounts;
            valStoreCredit.Visible = !printParams.HideStoreCredit;
            valStoreCredit.Visible = !printParams.HideStoreCredit;
            _hideStoreCredit = printParams.HideStoreCredit;
            xrlLoyalty.Visible = !printParams.HideLoyalty;
            xrLoyaltyEarned.Visible = !printParams.HideLoyalty;

            // Same colon rule as the other constructor. A null companyLabel, or a blank TaxLabel,
            // gives "Taxes:".
            lblTaxes.Text = string.IsNullOrWhiteSpace(companyLabel?.TaxLabel) ? "Taxes:" : companyLabel.TaxLabel.EndsWith(":") ? companyLabel.TaxLabel : companyLabel.TaxLabel + ":";

            XRColumnSortOrder sortMethod =
                printParams.ReceiptSortAscending ? XRColumnSortOrder.Ascending : XRColumnSortOrder.Descending;
            // Only the explicit field choices add a sort field; the layout argument is not read in
            // the next constructor either.
            switch (printParams.ReceiptSortFieldEnum)
            {
                case ReceiptSortFieldEnum.Sequence:
                    break;
                case ReceiptSortFieldEnum.Sku:
                    Detail1.SortFields.Add(new GroupField("SkuPrint", sortMethod));
                    break;
                case ReceiptSortFieldEnum.Skuextended:
                    Detail1.SortFields.Add(new GroupField("ProductSkuExtended", sortMethod));
                    break;
                case ReceiptSortFieldEnum.Description:
                    Detail1.SortFields.Add(new GroupField("DescriptionPrint", sortMethod));
                    break;
                case ReceiptSortFieldEnum.Notes:
                    Detail1.SortFields.Add(new GroupField("Notes", sortMethod));
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets only consolidation and store-name visibility. Every other control keeps its
        /// InitializeComponent state, and _hideStoreCredit stays false, so BeforePrint shows store
        /// credit whenever it is positive.
        /// </summary>
        public ReceiptLetterReportV2(PrinterLayout layout, bool showStoreName, bool showConsolidated = false)
        {
            InitializeComponent();

            if (showConsolidated)
                DetailReport.DataMember = "TransactionDetailsConsolidated";

            xrStoreName1.Visible = showStoreName;
            xrStoreName2.Visible = showStoreName;
        }

        /// <summary>
        /// Merges shipping events that share the same calendar day, delivery type and tracking
        /// number into one row each, then binds them to a new shipping subreport. For example, two
        /// events at different times on the same day with the same type and tracking number become
        /// one merged row. A third event on another day becomes a second row.
        /// </summary>
        public void LoadShippingDetailReport(List<TransactionShippingDetailViewModel> shippingDetails)
        {
            // The shipping band is made visible even when the list is null or empty; in that case
            // the subreport gets an empty list.
            GroupHeader6.Visible = true;
            // The key is an anonymous type, so grouping compares the three values, not object
            // references. TimeStamp.Date drops the time of day.
            var grouped = shippingDetails!= null ? shippingDetails.GroupBy(r => new { r.TimeStamp.Date, r.DeliveryType, r.TrackingNumber })  : null;
            var mergedEvents = new List<TransactionShippingDetailViewModel>();
            if (grouped != null)
            {
                foreach (var g in grouped)
                {
                    var events = g.ToList();
                    // Each group's events are handed to the view model's list constructor, which
                    // produces one merged row.
                    mergedEvents.Add(new TransactionShippingDetailViewModel(events));

                }
            }
            // Binds a fresh subreport to xrSubreport1, replacing any subreport set by an earlier
            // call.
            _subReport1 = new ShippingDetailLetterSub() { DataSource = mergedEvents };
            xrSubreport1.ReportSource = _subReport1;

        }

        /// <summary>
        /// Binds the card responses to a new subreport as given, with no grouping or null check
        /// here.
        /// </summary>
        public void LoadEpsResponses(List<CardResponseBase> epsResponses)
        {
            _subReport2 = new EpsReceiptLetterSub() { DataSource = epsResponses };
            xrSubreport2.ReportSource = _subReport2;
        }

        /// <summary>
        /// Uses the given path or URL as the logo and always swaps GroupHeader3 in for
        /// GroupHeader2, without checking that the image exists.
        /// </summary>
        public void LoadLogo(string imageLocation)
        {
            xrPictureBox1.ImageUrl = imageLocation;

            GroupHeader3.Visible = true;
            GroupHeader2.Visible = false;
        }


        /// <summary>
        /// Lets ImageUtils load the receipt logo into the picture box passed by reference. If that
        /// fails, it returns before the header swap, so GroupHeader2 stays visible and GroupHeader3
        /// keeps its previous state.
        /// </summary>
        public void LoadLogo()
        {
            if (!ImageUtils.Instance.LoadReceiptLogo(ref xrPictureBox1, true))
                return;

            GroupHeader3.Visible = true;
            GroupHeader2.Visible = false;
        }

        /// <summary>
        /// Hides the barcode control; nothing here shows it again.
        /// </summary>
        public void HideBarcode()
        {
            xrBarCode1.Visible = false;
        }

        #endregion Construct and Init


        /// <summary>
        /// Sets customer and store credit visibility from the current row's CustomerCode and
        /// StoreCredit columns. All three controls are hidden first, so a row that fails to parse
        /// shows none of them. Store credit is checked only after the customer code parses as a
        /// long. For example, CustomerCode "1024" with StoreCredit "15.50" and _hideStoreCredit
        /// false shows the customer panel, the label and the value. StoreCredit "0" hides the two
        /// store credit controls. A CustomerCode of "0" hides the panel but can still show a
        /// positive store credit.
        /// </summary>
        private void ReceiptLetterReport_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var customerCode = GetCurrentColumnValue("CustomerCode");
            var storeCredit = GetCurrentColumnValue("StoreCredit");

            xrSCLabel.Visible = false;
            valStoreCredit.Visible = false;

            xrCustomer.Visible = false;

            // A null column value becomes a null string here, and TryParse returns false for it
            // instead of throwing.
            if (long.TryParse(customerCode != null ? customerCode.ToString() : null, out var customerCodeLong))
            {
                xrCustomer.Visible = customerCodeLong > 0;

                // decimal.TryParse uses the current culture, so the decimal separator in
                // StoreCredit must match it.
                if (decimal.TryParse(storeCredit != null ? storeCredit.ToString() : null, out var totalStoreCredit))
                {
                    valStoreCredit.Visible = !_hideStoreCredit && totalStoreCredit > 0;
                    // The label follows the value so the caption never appears without an amount.
                    xrSCLabel.Visible = valStoreCredit.Visible;
                }
            }
        }

        /// <summary>
        /// Releases the components container when disposing, then lets XtraReport release the
        /// report itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
