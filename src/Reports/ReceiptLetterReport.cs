/*
 * Builds a letter-style sales receipt as a report, with subreports for shipping details and card
 * responses. Each constructor calls InitializeComponent first and then applies print settings:
 * store name, discount, loyalty and store credit visibility, the tax label, the detail data member
 * and a sort field on the line-item band. After construction, callers may attach the subreports,
 * swap in a logo header or hide the barcode, all before the report prints. At print time, the
 * BeforePrint handler reads the current row and decides whether the customer panel and store
 * credit appear, combining the row values with the hide flag captured by the constructor.
 */
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using EntityServices.Enums;
using EntityServices.Models;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace EntityServices.Reports
{
    public partial class ReceiptLetterReport : XtraReport
    {
        ShippingDetailLetterSub _subReport1;//For Shipping Details
        EpsReceiptLetterSub _subReport2;//For Eps Cards Receipts

        /// <summary>
        /// Controls and bands are only used by this code after a constructor has called
        /// InitializeComponent.
        /// </summary>
        private ObjectDataSource objectDataSource1;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private DetailBand Detail;
        private GroupHeaderBand GroupHeader1;
        private XRLabel xrLabel1;
        private XRLine xrLine1;
        private XRLabel xrLabel4;
        private XRLabel xrStoreName2;
        private XRLabel xrLabel5;
        private XRLabel xrLabel6;
        private XRLabel xrLabel7;
        private XRLabel xrLabel9;
        private XRLabel xrLabel8;
        private XRLabel xrLabel12;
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
        private XRLabel lblTaxes;
        private XRLabel xrLabel26;
        private XRLabel xrLabel25;
        private XRLabel xrLabel24;
        private XRLabel xrLabel23;
        private XRLine xrLine4;
        private XRLabel xrLabel29;
        private XRBarCode xrBarCode1;
        private XRLabel xrLabel34;
        private XRLabel xrLabel33;
        private XRLabel xrLabel32;
        private XRLabel xrLabel31;
        private XRLabel xrLabel35;
        private XRLabel xrLabel36;
        private XRLabel xrLabel38;
        private XRLabel xrLabel37;
        private XRLabel xrLabel40;
        private XRLabel xrLabel39;
        private XRLabel xrDiscountPrintInfo;
        private XRPanel xrCustomer;
        private XRLabel xrLabel44;
        private XRLabel xrLabel43;
        private XRLabel xrLabel42;
        private XRLabel xrLabel45;
        private XRLabel xrLabel46;
        private XRLabel xrLabel57;
        private XRLabel xrLabel56;
        private XRLabel xrLabel55;
        private XRLabel xrLabel54;
        private XRLabel xrLabel53;
        private PageFooterBand PageFooter;
        private XRLabel xrLabel63;
        private XRPageInfo xrPageInfo1;
        private XRLabel xrLabel65;
        private XRLabel xrLabel64;
        private GroupHeaderBand GroupHeader2;
        private GroupHeaderBand GroupHeader3;
        private XRPictureBox xrPictureBox1;
        private XRLabel xrStoreName1;
        private XRLabel xrLabel68;
        private XRLabel xrLabel69;
        private GroupHeaderBand GroupHeader4;
        private XRLabel xrLabel67;
        private XRSubreport xrSubreport1;
        private XRLabel xrLabel62;
        private XRLabel xrLabel61;
        private XRLabel xrLabel60;
        private XRLabel xrLabel59;
        private XRLabel xrLabel58;
        private XRLabel xrLabel70;
        private XRLabel xrLabel71;
        private XRLabel xrLabel41;
        private XRLabel xrLabel72;
        private XRLine xrLine5;
        private XRLabel xrSCLabel;
        private XRLabel valStoreCredit;
        private XRLabel xrLabel49;
        private XRLabel xrLabel2;
        private XRLabel xrLabel51;
        private XRLabel xrLabel50;
        private XRLabel xrLabel30;
        private XRLabel xrLabel3;
        private XRLabel xrLabel74;
        private XRLabel xrLabel73;
        private XRLabel xrLabel76;
        private XRLabel xrLabel75;
        private XRSubreport xrSubreport2;
        private XRLabel xrLabel48;
        private XRLabel xrLabel47;
        private XRLabel xrLabel66;
        private XRLabel xrLabel77;
        private GroupHeaderBand GroupHeader6;
        private XRLabel xrLabel27;
        private XRLabel xrLabel78;
        private XRLabel xrLabel79;
        private XRLabel xrLabel52;
        private XRLabel xrLabel80;
        private GroupHeaderBand GroupHeader5;
        private XRLabel xrlLoyalty;
        private XRLabel xrLoyaltyEarned;
        private XRPanel xrPanel2;
        private XRLabel xrLabel83;
        private XRLabel xrLabel84;
        private XRLabel xrLabel81;
        private XRLabel xrLabel82;
        private XRLabel xrLabel85;
        private GroupHeaderBand GroupHeader7;
        private XRLabel xrLabel86;
        private GroupFooterBand GroupFooter7;
        private XRLabel xrLabel87;
        private XRLabel xrHeaderUDF1;
        private XRLabel xrHEaderUDF1Label;
        private XRLabel xrHeaderUdf2Label;
        private XRLabel xrHeaderUdf2;
        private XRLabel xlIsVoided;
        private XRLabel xrLabel92;
        private XRLabel xrLabel90;
        private XRLabel xrLabel89;
        private XRLabel xrLabel88;
        private XRLabel xrLabel91;
        private XRLabel xrLabel93;
        /// <summary>
        /// Holds designer components and is disposed in Dispose only when it is not null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Set by the first two constructors from HideStoreCredit. The third constructor leaves it
        /// false, so positive store credit can then show. BeforePrint reads it on every run.
        /// </summary>
        private bool _hideStoreCredit;

        /// <summary>
        /// Applies every print setting, including the header UDF fields, and always adds exactly
        /// one sort field to the line-item band.
        /// </summary>
        public ReceiptLetterReport(ReceiptPrintParams printParams)
        {
            InitializeComponent();
            _hideStoreCredit = printParams.HideStoreCredit;

            // Only switches the line-item band to the consolidated collection when asked.
            // Otherwise the data member set by InitializeComponent stays in place.
            if (printParams.ShowConsolidated)
                DetailReport.DataMember = "TransactionDetailsConsolidated";

            xrStoreName1.Visible = printParams.ShowStoreName;
            xrStoreName2.Visible = printParams.ShowStoreName;

            // Both the total discount caption and its value follow one flag. Line discounts are
            // controlled separately on the next line.
            xrLabel39.Visible = !printParams.HideTotalDiscounts;
            xrLabel40.Visible = !printParams.HideTotalDiscounts;
            xrDiscountPrintInfo.Visible = !printParams.HideLineDiscounts;//line Item discounts Visible.

            // BeforePrint sets this control again from the current row and _hideStoreCredit, so
            // the value set here is overwritten when that handler runs.
            valStoreCredit.Visible = !printParams.HideStoreCredit;
            valStoreCredit.Visible = !printParams.HideStoreCredit;

            // The loyalty caption and its earned value are shown or hidden together.
            xrlLoyalty.Visible = !printParams.HideLoyalty;
            xrLoyaltyEarned.Visible = !printParams.HideLoyalty;

            //Sets receipt tax label
            lblTaxes.Text = string.IsNullOrWhiteSpace(printParams?.TaxLabel) ? "Taxes:" : printParams.TaxLabel.EndsWith(":") ? printParams.TaxLabel : printParams.TaxLabel + ":";

            // One direction applies to whichever field the switch below picks; for example,
            // ReceiptSortAscending false with Sku sorts SkuPrint from high to low.
            XRColumnSortOrder sortOrder = printParams.ReceiptSortAscending
                ? XRColumnSortOrder.Ascending
                : XRColumnSortOrder.Descending;

            xrHeaderUDF1.Visible = printParams.ShowHeaderUdf1;
            xrHEaderUDF1Label.Visible = printParams.ShowHeaderUdf1;
            xrHeaderUdf2.Visible = printParams.ShowHeaderUdf2;
            xrHeaderUdf2Label.Visible = printParams.ShowHeaderUdf2;

            // Sequence and any value not listed fall to the default, which sorts by Id. For
            // example, an unlisted enum value still gives Id ordering.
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
        /// Works like the first constructor, except that the tax label comes from companyLabel and
        /// falls back to "Taxes:" when that label is null or blank. It does not change the header
        /// UDF fields.
        /// </summary>
        public ReceiptLetterReport(ReceiptPrintParams printParams, CompanyLabel companyLabel)
        {
            InitializeComponent();
            _hideStoreCredit = printParams.HideStoreCredit;

            if (printParams.ShowConsolidated)
                DetailReport.DataMember = "TransactionDetailsConsolidated";

            xrStoreName1.Visible = printParams.ShowStoreName;
            xrStoreName2.Visible = printParams.ShowStoreName;

            xrLabel39.Visible = !printParams.HideTotalDiscounts;
            xrLabel40.Visible = !printParams.HideTotalDiscounts;
            xrDiscountPrintInfo.Visible = !printParams.HideLineDiscounts;//line Item discounts Visible.

            valStoreCredit.Visible = !printParams.HideStoreCredit;
            valStoreCredit.Visible = !printParams.HideStoreCredit;

            xrlLoyalty.Visible = !printParams.HideLoyalty;
            xrLoyaltyEarned.Visible = !printParams.HideLoyalty;

            //Sets receipt tax label
            lblTaxes.Text = string.IsNullOrWhiteSpace(companyLabel?.TaxLabel) ? "Taxes:" : companyLabel.TaxLabel.EndsWith(":") ?  companyLabel.TaxLabel : companyLabel.TaxLabel + ":";

            XRColumnSortOrder sortOrder = printParams.ReceiptSortAscending
                ? XRColumnSortOrder.Ascending
                : XRColumnSortOrder.Descending;

            // This switch has no default, and Sequence adds nothing. In those cases Detail1 keeps
            // only the sort fields it already has.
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
                    break;
            }
        }

        /// <summary>
        /// Sets only the consolidation data member and store name visibility. All other controls
        /// keep the state InitializeComponent gave them.
        /// </summary>
        public ReceiptLetterReport(PrinterLayout layout, bool showStoreName, bool showConsolidated = false)
        {
            InitializeComponent();

            if (showConsolidated)
                DetailReport.DataMember = "TransactionDetailsConsolidated";

            xrStoreName1.Visible = showStoreName;
            xrStoreName2.Visible = showStoreName;
        }

        /// <summary>
        /// Makes the shipping header visible and binds a new shipping subreport built from the
        /// grouped rows.
        /// </summary>
        public void LoadShippingDetailReport(List<TransactionShippingDetailViewModel> shippingDetails)
        {
            // The header becomes visible even when shippingDetails is null or empty; in that case
            // the subreport simply gets an empty list.
            GroupHeader6.Visible = true;

            //Combined the list for consolidated data
            IEnumerable<IGrouping<(DateTime, string, string), TransactionShippingDetailViewModel>> resultList = shippingDetails?.GroupBy(r => (r.TimeStamp.Date, r.DeliveryType, r.TrackingNumber));

            // Gets one view model for each distinct calendar date, delivery type and tracking
            // number. For example, three rows from the same day with the same type and tracking
            // number become one entry built from those three rows.
            var consolidatedList = new List<TransactionShippingDetailViewModel>();

            // A null input leaves resultList null, and the empty sequence lets the loop run zero
            // times.
            foreach (var item in resultList ?? Enumerable.Empty<IGrouping<(DateTime, string, string), TransactionShippingDetailViewModel>>())
            {
                var list = item.ToList();
                consolidatedList.Add(new TransactionShippingDetailViewModel(list));
            }

            // A new subreport instance is created on each call, replacing any one bound by an
            // earlier call.
            _subReport1 = new ShippingDetailLetterSub
            {
                DataSource = consolidatedList
            };
            xrSubreport1.ReportSource = _subReport1;
        }

        /// <summary>
        /// Binds the card responses list to a new subreport as given, without filtering or copying
        /// it here.
        /// </summary>
        public void LoadEpsResponses(List<CardResponseBase> epsResponses)
        {
            _subReport2 = new EpsReceiptLetterSub
            {
                DataSource = epsResponses
            };

            xrSubreport2.ReportSource = _subReport2;
        }

        /// <summary>
        /// Always switches to the logo header, whatever the location holds, by showing GroupHeader3
        /// and hiding GroupHeader2.
        /// </summary>
        public void LoadLogo(string imageLocation)
        {
            xrPictureBox1.ImageUrl = imageLocation;

            GroupHeader3.Visible = true;
            GroupHeader2.Visible = false;
        }

        /// <summary>
        /// Switches headers only when LoadReceiptLogo returns true. Otherwise the header bands keep
        /// their current visibility. The picture box is passed by ref so the utility works on this
        /// report's own field.
        /// </summary>
        public void LoadLogo()
        {
            if (ImageUtils.Instance.LoadReceiptLogo(ref xrPictureBox1, true))
            {
                GroupHeader3.Visible = true;
                GroupHeader2.Visible = false;
            }
        }

        /// <summary>
        /// Once hidden, the barcode stays hidden, because nothing in this class shows it again.
        /// </summary>
        public void HideBarcode()
        {
            xrBarCode1.Visible = false;
        }

        /// <summary>
        /// Visibility is recomputed from the current row each time this runs, and store credit stays
        /// hidden when HideStoreCredit was set. The customer panel shows only for a customer
        /// code above zero, and store credit only when that code parses and the credit is above
        /// zero. For example, a code of "0" hides the panel, and a credit of 0.00 hides both credit
        /// fields.
        /// </summary>
        private void ReceiptLetterReport_BeforePrint(object sender, CancelEventArgs e)
        {         
            // Both values come from the row the report is on when the handler runs and may be null
            // or of any type, so they are parsed from their string form below.
            var customerCode = GetCurrentColumnValue("CustomerCode");
            var storeCreditValue = GetCurrentColumnValue("StoreCredit");

            // Starting from hidden means a row with no usable customer code shows neither the
            // panel nor the store credit.
            xrSCLabel.Visible = false;
            valStoreCredit.Visible = false;
            xrCustomer.Visible = false;

            // A null or non-numeric code skips the whole block, so store credit stays hidden even
            // if it is positive. A code of "-5" parses but hides the panel.
            if (long.TryParse(customerCode?.ToString(), out long custCode))
            {
                xrCustomer.Visible = custCode > 0;
                // Store credit is checked whenever the code parses, even when the code is zero or
                // negative and the customer panel is hidden.
                if (decimal.TryParse(storeCreditValue?.ToString(), out decimal storeCredit))
                {
                    // The caption simply follows the value control. For example, a credit of 12.50
                    // with the flag off shows both, and with the flag on hides both.
                    valStoreCredit.Visible = !_hideStoreCredit && storeCredit > 0;
                    xrSCLabel.Visible = valStoreCredit.Visible;
                }
            }
        }

        /// <summary>
        /// Frees designer components only on explicit disposal, then lets the base report release
        /// its own resources.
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
