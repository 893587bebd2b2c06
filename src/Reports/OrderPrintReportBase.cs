/*
 * Builds receipt-style reports entirely in code from constructor flags, which fix the page width,
 * title, web-order shipping rows, price columns and totals block in one layout pass. A nested
 * detail report prints the lines from TransactionDetails, or from TransactionDetailsConsolidated
 * when asked. ShowPrices, LoadReceiptLogo and LoadShippingDetails only touch controls that this
 * pass created, so derived reports may call them only under the matching flags.
 */
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using System.ComponentModel;
using System.Drawing;

namespace EntityServices.Reports
{
    /// <summary>
    /// Common layout of the web order receipts, packing slips and pick tickets: store header
    /// (with the web order's shipping block), the lines and a trailer, on a letter page or a
    /// 40-column roll. Each report passes only what differs.
    /// </summary>
    public abstract class OrderPrintReportBase : XtraReport
    {
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private DetailReportBand DetailReport;
        private GroupHeaderBand GroupHeader2;
        private GroupHeaderBand GroupHeader3;
        private XRPictureBox xrPictureBox1;
        private XRSubreport xrSubreport1;
        private XRLabel xrValPrice;
        private XRLabel xrValExt;
        private XRLabel xrColPrice;
        private XRLabel xrColExt;
        private IContainer components = null;

        /// <param name="letter">Letter page 750 wide; otherwise a 40-column roll 250 wide.</param>
        /// <param name="title">Fixed title; null prints the model's ReceiptTitleText.</param>
        /// <param name="webOrder">The model is a TransactionWebOrderViewModel: print its order number, shipping method and ship-to address.</param>
        /// <param name="prices">Lines carry Price and Ext Price columns.</param>
        /// <param name="totals">Company name / logo headers and the totals footer with the shipments sub-report.</param>
        protected OrderPrintReportBase(bool showConsolidated, bool letter, string title, bool webOrder, bool prices, bool totals)
        {
            // Layout must run first, because the consolidated switch below changes the DataMember
            // of the DetailReport band that InitializeComponent creates.
            InitializeComponent(letter, title, webOrder, prices, totals);
            if (showConsolidated)
                DetailReport.DataMember = "TransactionDetailsConsolidated";
        }

        /// <summary>Shows or hides the price columns of the lines.</summary>
        protected void ShowPrices(bool showPrices)
        {
            // These four labels are created only when the report was built with prices true;
            // otherwise these fields are null.
            xrColPrice.Visible = showPrices;
            xrColExt.Visible = showPrices;
            xrValPrice.Visible = showPrices;
            xrValExt.Visible = showPrices;
        }

        /// <summary>Prints the receipt logo in place of the company name when there is one.</summary>
        protected void LoadReceiptLogo()
        {
            // GroupHeader2, GroupHeader3 and the picture box exist only when the report was built
            // with totals true; when a logo loads, the logo band replaces the company-name band.
            if (EntityServices.Utilities.ImageUtils.Instance.LoadReceiptLogo(ref xrPictureBox1, true))
            {
                GroupHeader3.Visible = true;
                GroupHeader2.Visible = false;
            }
        }

        protected void LoadShippingDetails(XtraReport subReport)
        {
            xrSubreport1.ReportSource = subReport;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each label is 14 high and can shrink when its value is empty; null text, format or
        /// expression arguments are left unset.
        /// </summary>
        private static XRLabel Label(string name, float x, float y, float width, string text = null, string expression = null, string format = null)
        {
            var label = new XRLabel() { CanShrink = true, LocationFloat = new PointFloat(x, y), Multiline = true, Name = name, SizeF = new SizeF(width, 14F) };
            if (text != null) label.Text = text;
            if (format != null) label.TextFormatString = format;
            if (expression != null) label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", expression));
            return label;
        }

        /// <summary>
        /// Letter gives width 750, labelWidth 100 and amountX 650; roll gives 250, 80 and 150.
        /// Header rows sit at y = 70 + 14i, so three rows end at 112 for a plain order and ten end
        /// at 210 for a web order, matching GroupHeader1's height. With totals, the footer's
        /// amounts, subreport and trailer end at 98 + 14 = 112.
        /// </summary>
        private void InitializeComponent(bool letter, string title, bool webOrder, bool prices, bool totals)
        {
            float width = letter ? 750F : 250F, labelWidth = letter ? 100F : 80F, amountX = width - 100F;
            components = new Container();
            objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components) { DataSource = webOrder ? typeof(EntityServices.ViewModels.TransactionWebOrderViewModel) : typeof(EntityServices.ViewModels.TransactionViewModel), Name = "objectDataSource1" };
            var TopMargin = new TopMarginBand() { HeightF = 10F, Name = "TopMargin" };
            var BottomMargin = new BottomMarginBand() { HeightF = 10F, Name = "BottomMargin" };

            var GroupHeader1 = new GroupHeaderBand() { HeightF = webOrder ? 210F : 112F, Name = "GroupHeader1" };
            GroupHeader1.Controls.AddRange(new XRControl[] { Label("xrTitle", 0F, 0F, width, title, title == null ? "[ReceiptTitleText]" : null),
                Label("xrStoreName", 0F, 14F, width, null, "[RecDisplayName]"), Label("xrAddress1", 0F, 28F, width, null, "[Address1]"),
                Label("xrCityStateZip", 0F, 42F, width, null, "[CityStateZip]"), Label("xrStorePhone", 0F, 56F, width, null, "[StorePhone]") });
            var fields = new[] { new[] { "xrReceiptNum", "Receipt #:", "[TransactionNumber]" }, new[] { "xrDate", "Date:", "[StartDatePrint]" }, new[] { "xrCustomer", "Customer:", "[CustomerReceiptPrintInfo]" },
                new[] { "xrWebOrder", "Web Order #:", "[WebOrderNumber]" }, new[] { "xrShipMethod", "Shipping:", "[SelectedShippingMethod]" }, new[] { "xrShipTo", "Ship To:", "[WebShipCustomer]" },
                new[] { "xrShipAddress1", null, "[WebShipAddress1]" }, new[] { "xrShipAddress2", null, "[WebShipAddress2]" },
                new[] { "xrShipCityStateZip", null, "Concat([WebShipCity], ', ', [WebShipState], ' ', [WebShipZip])" }, new[] { "xrShipPhone", null, "[WebShipPhone]" } };
            for (int i = 0; i < (webOrder ? fields.Length : 3); i++)
            {
                float y = 70F + 14F * i;
                if (fields[i][1] != null)
                    GroupHeader1.Controls.Add(Label(fields[i][0] + "Label", 0F, y, labelWidth, fields[i][1]));
                GroupHeader1.Controls.Add(Label(fields[i][0], labelWidth, y, width - labelWidth, null, fields[i][2]));
            }

            var GroupFooter1 = new GroupFooterBand() { HeightF = totals ? 112F : 14F, Name = "GroupFooter1" };
            if (totals)
            {
                GroupHeader2 = new GroupHeaderBand() { HeightF = 20F, Level = 1, Name = "GroupHeader2" };
                GroupHeader2.Controls.Add(Label("xrCompanyName", 0F, 0F, width, null, "[CompanyName]"));
                GroupHeader3 = new GroupHeaderBand() { HeightF = 75F, Level = 2, Visible = false, Name = "GroupHeader3" };
                xrPictureBox1 = new XRPictureBox() { LocationFloat = new PointFloat(0F, 0F), Name = "xrPictureBox1", SizeF = new SizeF(width, 73F), Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage };
                GroupHeader3.Controls.Add(xrPictureBox1);
                GroupFooter1.Controls.AddRange(new XRControl[] {
                    Label("xrSubtotalLabel", 0F, 0F, amountX, "SubTotal:"), Label("xrSubtotal", amountX, 0F, 100F, null, "[Subtotal]", "{0:C}"),
                    Label("xrShippingLabel", 0F, 14F, amountX, null, "[ShippingChargeLabel]"), Label("xrShipping", amountX, 14F, 100F, null, "[ShippingCharge]", "{0:C}"),
                    Label("xrTaxesLabel", 0F, 28F, amountX, "Taxes:"), Label("xrTaxes", amountX, 28F, 100F, null, "[TaxesStandard]", "{0:C}"),
                    Label("xrTotalLabel", 0F, 42F, amountX, null, "[TotalLabel]"), Label("xrTotal", amountX, 42F, 100F, null, "[Total]", "{0:C}"),
                    Label("xrTenderTypes", 0F, 56F, amountX, null, "[ReceiptTenderTypes]"), Label("xrTenderAmounts", amountX, 56F, 100F, null, "[ReceiptTenderAmounts]", "{0:C}"),
                    Label("xrPaymentsLabel", 0F, 70F, amountX, null, "[TotalPaymentsLabel]"), Label("xrPayments", amountX, 70F, 100F, null, "[TotalPayments]", "{0:C}") });
                xrSubreport1 = new XRSubreport() { LocationFloat = new PointFloat(0F, 84F), Name = "xrSubreport1", SizeF = new SizeF(width, 14F) };
                GroupFooter1.Controls.Add(xrSubreport1);
            }
            GroupFooter1.Controls.Add(Label("xrDocTrailer", 0F, totals ? 98F : 0F, width, null, "[DocTrailer]"));

            // Line columns (x, y, width): SKU, Description, Qty, Price, Ext Price; letter on one row, 40-column on two.
            float[][] columns = letter
                ? new[] { new[] { 0F, 0F, 150F }, new[] { 150F, 0F, prices ? 350F : 500F }, new[] { prices ? 500F : 650F, 0F, 100F }, new[] { 600F, 0F, 75F }, new[] { 675F, 0F, 75F } }
                : new[] { new[] { 0F, 0F, 80F }, new[] { 80F, 0F, 170F }, new[] { 0F, 14F, 80F }, new[] { 80F, 14F, 80F }, new[] { 160F, 14F, 90F } };
            XRLabel Column(string name, int i, string text, string expression, string format = null) => Label(name, columns[i][0], columns[i][1], columns[i][2], text, expression, format);
            DetailReport = new DetailReportBand() { DataMember = "TransactionDetails", DataSource = objectDataSource1, Level = 0, Name = "DetailReport" };
            var Detail1 = new DetailBand() { HeightF = 42F, Name = "Detail1" };
            var GroupHeader5 = new GroupHeaderBand() { HeightF = 28F, Name = "GroupHeader5" };
            Detail1.Controls.AddRange(new XRControl[] { Column("xrValSku", 0, null, "[SkuPrint]"), Column("xrValDescription", 1, null, "[DescriptionPrint]"), Column("xrValQty", 2, null, "[QuantityPrint]") });
            GroupHeader5.Controls.AddRange(new XRControl[] { Column("xrColSku", 0, "SKU", null), Column("xrColDescription", 1, "Description", null), Column("xrColQty", 2, "Qty", null) });
            if (prices)
            {
                Detail1.Controls.AddRange(new XRControl[] { xrValPrice = Column("xrValPrice", 3, null, "[UnitPrice]", "{0:C}"), xrValExt = Column("xrValExt", 4, null, "[ExtPrice]", "{0:C}") });
                GroupHeader5.Controls.AddRange(new XRControl[] { xrColPrice = Column("xrColPrice", 3, "Price", null), xrColExt = Column("xrColExt", 4, "Ext Price", null) });
            }
            Detail1.Controls.Add(Label("xrNotes", 10F, 28F, width - 10F, null, "[Notes]"));
            GroupHeader5.Controls.Add(new XRLine() { LocationFloat = new PointFloat(0F, letter ? 14F : 28F), Name = "xrLine1", SizeF = new SizeF(width, 2F) });
            DetailReport.Bands.AddRange(new Band[] { Detail1, GroupHeader5 });

            Bands.AddRange(totals ? new Band[] { TopMargin, BottomMargin, GroupHeader1, GroupHeader2, GroupHeader3, GroupFooter1, DetailReport }
                                  : new Band[] { TopMargin, BottomMargin, GroupHeader1, GroupFooter1, DetailReport });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource1 });
            DataSource = objectDataSource1;
            if (letter)
            {
                Margins = new DevExpress.Drawing.DXMargins(50F, 50F, 50F, 50F);
                return;
            }
            Margins = new DevExpress.Drawing.DXMargins(7F, 8F, 10F, 12F);
            PageHeight = 1500;
            PageWidth = 269;
            PaperKind = DevExpress.Drawing.Printing.DXPaperKind.Custom;
            RollPaper = true;
        }
    }
}
