/*
 * Configures and fills a DevExpress receipt-style report. A constructor sets label visibility, the
 * detail data member, the tax caption and the line sort order from print options. Callers then
 * optionally pick a header band by logo, mark the report as a return or sales order, hide the
 * barcode, and attach three subreports (card responses, grouped shipping details, voided tenders),
 * each with its own data source. When printing starts, the BeforePrint handler reads the current
 * row and decides whether the customer panel and store credit labels show, using the
 * hide-store-credit flag the constructor stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.XtraReports.UI;
using EntityServices.Models;
using EntityServices.ViewModels;
using RT2_5.Models;
using EntityServices.Enums;

namespace EntityServices.Reports
{
	public partial class ReceiptReport : DevExpress.XtraReports.UI.XtraReport
    {
        #region Private Variables

        private EpsReceipt40ColSub _subReport;
        private ShippingDetail40ColSub _subReport2;
        /// <summary>
        /// Read by ReceiptReport_BeforePrint, which resets the store credit labels on every print,
        /// so this flag, not the labels' constructor visibility, is what keeps store credit hidden.
        /// </summary>
        private bool _hideStoreCredit;
		private VoidedTender40ColSub _subReport3;
		#endregion

		#region Designer Controls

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
		private IContainer components = null;

		#endregion

        /// <summary>
        /// Builds the report from the print options. The tax caption gets a trailing colon only
        /// when missing: "GST" becomes "GST:", "GST:" is kept, and a blank or null label gives
        /// "Taxes:". Unlike the CompanyLabel overload, this one takes the tax label from
        /// printParams and sets the header UDF label visibility.
        /// </summary>
        public ReceiptReport(ReceiptPrintParams printParams)
        {
			InitializeComponent();

            // Binds the line band to the consolidated collection instead of the designer's default
            // member; without the option the designer's member stays in place.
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
            // The store credit label visibility set just above is reset in BeforePrint, so the
            // option is kept here for that handler to apply.
            _hideStoreCredit = printParams.HideStoreCredit;

            // Ok the labels printed are what's the taxlabel(s) + " Tax:". So if tax label is GST then the label is GST Tax, so clean this up.
            xrLabel27.Text = string.IsNullOrWhiteSpace(printParams.TaxLabel)
                ? "Taxes:"
                : printParams.TaxLabel.EndsWith(":") ? printParams.TaxLabel : printParams.TaxLabel + ":";

            XRColumnSortOrder sortOrder = printParams.ReceiptSortAscending
                ? XRColumnSortOrder.Ascending
                : XRColumnSortOrder.Descending;
			xrHeaderUDF1.Visible = printParams.ShowHeaderUdf1;
			xrHEaderUDF1Label.Visible = printParams.ShowHeaderUdf1;
			xrHeaderUdf2.Visible = printParams.ShowHeaderUdf2;
			xrHeaderUdf2Label.Visible = printParams.ShowHeaderUdf2;
			// Exactly one sort field is added to the line detail band. Sequence and any unlisted
			// enum value both sort by Id, so lines follow Id order in the chosen direction.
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
        /// Same setup as the first constructor, except the tax caption comes from companyLabel and
        /// header UDF visibility is left as designed. Sequence and unlisted values add no sort
        /// field.
        /// </summary>
        public ReceiptReport(ReceiptPrintParams printParams, CompanyLabel companyLabel)
        {
            InitializeComponent();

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
            _hideStoreCredit = printParams.HideStoreCredit;

            // Ok the labels printed are what's the taxlabel(s) + " Tax:". So if tax label is GST then the label is GST Tax, so clean this up.
            xrLabel27.Text = string.IsNullOrWhiteSpace(companyLabel.TaxLabel)
                ? "Taxes:"
                : companyLabel.TaxLabel.EndsWith(":") ? companyLabel.TaxLabel : companyLabel.TaxLabel + ":";

            XRColumnSortOrder sortOrder = printParams.ReceiptSortAscending
                ? XRColumnSortOrder.Ascending
                : XRColumnSortOrder.Descending;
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
                // No sort field is added for Sequence or unlisted values, so this overload leaves
                // Detail1's sorting as the designer set it.
                case ReceiptSortFieldEnum.Sequence:
                default:
                    break;
            }
        }

		/// <summary>
		/// Sets only store name, discount visibility and the data member. Store credit and loyalty
		/// labels keep their designer visibility, and _hideStoreCredit stays false, so BeforePrint
		/// shows store credit whenever the row's amount is above zero.
		/// </summary>
		public ReceiptReport(PrinterLayout layout, bool showStoreName, bool hideLineDiscounts, bool hideTotalDiscounts, bool showConsolidated)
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
		/// Loads the specified logo when printing.
		/// </summary>
		/// <param name="imageLocation">The image location.</param>
		public void LoadLogo(string imageLocation)
        {
            // GroupHeader2 and GroupHeader3 are always set opposite to each other, so only one
            // header layout prints: GroupHeader3 with the picture box, or GroupHeader2 without it.
            // A null, empty or whitespace location selects the logo-free header.
            if (string.IsNullOrWhiteSpace(imageLocation))
            {
                // No image; turn off GroupHeader 3's include to remove logo room from top of doc
                GroupHeader3.Visible = false;
                GroupHeader2.Visible = true;
            }
            else
            {
                // Load in the image from the web, since that's what we're using
                xrPictureBox1.ImageUrl = imageLocation;
                // The URL is only stored here; the image is fetched when the report renders.
                GroupHeader3.Visible = true;
                GroupHeader2.Visible = false;
            }
        }

		/// <summary>
		/// Loads the specified logo when printing.
		/// </summary>
		public void LoadLogo()
		{
            // Nearly identical to the other, but assumes the Location, not needed for this class
            var ret = Utilities.ImageUtils.Instance.LoadReceiptLogo(ref xrPictureBox1, true);
            // The helper receives the picture box field by ref, so it can load into it or replace
            // it. Its bool result picks the header the same way as the string overload: true shows
            // the logo header, false the plain one.
            if (ret)
            {
                GroupHeader3.Visible = true;
                GroupHeader2.Visible = false;
            }
            else
            {
                // No image; turn off GroupHeader 3's include to remove logo room from top of doc
                GroupHeader3.Visible = false;
                GroupHeader2.Visible = true;
            }
		}

		/// <summary>
		/// Sets as return.
		/// </summary>
		public void SetAsReturn()
        {
            // Hides the line discount text and both completed-on labels. SetSalesOrder makes the
            // completed-on labels visible again, so whichever of the two is called last decides
            // them.
            xrDiscountInfoLabel.Visible = false;
            xrValuCompletedOn.Visible = false;
            xrCompletedOn.Visible = false;
        }

        /// <summary>
        /// Loads the eps sub report.
        /// </summary>
        /// <param name="epsList">The eps list.</param>
        public void LoadEpsSubReport(List<CardResponseBase> epsList)
        {
            // Each call builds a new subreport and replaces the previous one and its data source;
            // the list is bound as given, without copying or filtering.
            _subReport = new EpsReceipt40ColSub();
            _subReport.DataSource = epsList;
            xrSubreport1.ReportSource = _subReport;
        }

        /// <summary>
        /// Loads the shipping detail report.
        /// </summary>
        /// <param name="shippingDetails">The shipping details.</param>
        public void LoadShippingDetailReport(List<TransactionShippingDetailViewModel> shippingDetails)
        {
            _subReport2 = new ShippingDetail40ColSub();
            // Rows with the same TimeStamp, DeliveryType and TrackingNumber form one group, and
            // each group becomes one combined view model row. For example, three items shipped in
            // one parcel with one tracking number print as one shipping entry. A null list gives
            // no groups, so the subreport gets an empty list, not null.
            var groupedShippingHeaders = shippingDetails?.GroupBy(r => new { r.TimeStamp, r.DeliveryType, r.TrackingNumber });
            var shippingDetailGrouped = new List<TransactionShippingDetailViewModel>();
            if (groupedShippingHeaders != null)
            {
                foreach (var groupedShippingHeader in groupedShippingHeaders)
                {
                    var shippingDetailItems = groupedShippingHeader.ToList();
                    shippingDetailGrouped.Add(new TransactionShippingDetailViewModel(shippingDetailItems));
                }
            }
            _subReport2.DataSource = shippingDetailGrouped;
            xrSubreport2.ReportSource = _subReport2;
        }

		/// <summary>
		/// Loads the shipping detail report.
		/// </summary>
		/// <param name="shippingDetails">The shipping details.</param>
		public void LoadShippingDetailReport(List<viewTransactionShippingDetail> shippingDetails)
		{
			_subReport2 = new ShippingDetail40ColSub();
			// Unlike the view-model overload, this groups on the calendar date of TimeStamp. Two
			// shipments on the same day with equal delivery type and tracking number merge even if
			// logged at 09:00 and 16:30; the other overload would keep them apart.
			var groupedShippingHeaders = shippingDetails?.GroupBy(r => new { r.TimeStamp.Date, r.DeliveryType, r.TrackingNumber });
			var shippingDetailGrouped = new List<TransactionShippingDetailViewModel>();
			if (groupedShippingHeaders != null)
			{
				foreach (var groupedShippingHeader in groupedShippingHeaders)
				{
					var shippingDetailItems = groupedShippingHeader.ToList();
					// The grouped items go to a view model constructor that takes this row type,
					// so both overloads hand the subreport the same element type.
					shippingDetailGrouped.Add(new TransactionShippingDetailViewModel(shippingDetailItems));
				}
			}
			_subReport2.DataSource = shippingDetailGrouped;
			xrSubreport2.ReportSource = _subReport2;
		}


		/// <summary>
		/// Loads the voided tenders report.
		/// </summary>
		/// <param name="voidedTenders">The voided tender.</param>
		public void LoadVoidedTendersReport(List<ReceiptTenderViewModel> voidedTenders)
		{
			// As with the other subreports, a new instance replaces any earlier one on each call.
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
        /// Shows the amount-due pair and both completed-on labels, and renames the date caption.
        /// Calling SetAsReturn afterward hides the completed-on labels again.
        /// </summary>
        public void SetSalesOrder()
        {
            xrAmountDue.Visible = true;
            xrAmountDueValue.Visible = true;
            xrValuCompletedOn.Visible = true;
            xrCompletedOn.Visible = true;
            xrDate.Text = "Start Date:";

        }

        private void ReceiptReport_BeforePrint(object sender, CancelEventArgs e)
        {
            // Values come from the report's current data row, so the result depends on the row
            // bound when printing begins, not on the constructor options.
            var custCode = GetCurrentColumnValue("CustomerCode");
            var storeCredit = GetCurrentColumnValue("StoreCredit");
            xrlStoreCredit.Visible = false;
            xrlSC.Visible = false;

            // Hidden by default, so a missing, non-numeric, zero or negative customer code never
            // shows the panel.
            customerPanel.Visible = false;

            // Runs each time the report prints, so visibility here is taken from the current data
            // row. The store credit labels start hidden. They show only when store credit is not
            // hidden by the print options, the customer code
            // parses as a number and the store credit parses as a decimal greater than zero.
            if (long.TryParse(custCode?.ToString(), out var customerCode))
            {
                // A code of "1042" parses and is above zero, so the panel shows; "0" parses but
                // the panel stays hidden and store credit is still checked.
                customerPanel.Visible = customerCode > 0;
                if (decimal.TryParse(storeCredit?.ToString(), out var sc))
                {
                    // For example, a store credit of "12.50" with store credit not hidden shows
                    // both labels, while "0.00", a negative value or text that won't parse as a
                    // decimal leaves them hidden.
                    xrlStoreCredit.Visible = sc>0 && !_hideStoreCredit;
                    xrlSC.Visible = xrlStoreCredit.Visible;
                }
            }
        }

		/// <summary>
		/// Takes effect when the report is generated, so it has to be called before printing.
		/// </summary>
		public void HideBarcode()
		{
			xrBarCode1.Visible = false;
		}

		protected override void Dispose(bool disposing)
		{
			// The designer's components container is disposed only on an explicit dispose with a
			// non-null container; finalizer calls go straight to the base class.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
