/*
 * Prints receipts, web order receipts, purchase orders, address and product labels, transfer
 * shipping labels and card slips from seeded rows, then reads the printed text back from
 * PrintOutput. It also saves and restores grid and pivot layouts per company and employee, and
 * applies a layout stored as XML. PrintOutput.LastOutput is static, so tests wait through
 * WaitForOutput for text that carries their own mark, such as a transaction or order number.
 * ReceiptRows seeds one transaction with everything a receipt needs and loads the print data
 * before a test prints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using EntityServices.Reports.Labels;
using EntityServices.Utilities;
using EntityServices.ViewModels;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using Xunit;

namespace EntityServices.Tests
{
    // Receipts, purchase orders, transfer and address labels printed from rows put into the
    // IdeaBlade stand-in; the DevExpress stand-in hands the printed text to PrintOutput.
    public class ReportTests
    {

        /// <summary>
        /// Collects log lines in memory for the services called here.
        /// </summary>
        private readonly TestLogger _log = new TestLogger();

        /// <summary>Waits for a print (some paths print on a pool thread) whose text holds the mark.</summary>
        private static string WaitForOutput(string mark)
        {
            // Polls every 100 ms, up to 100 times (about ten seconds), until the last output holds
            // the mark. Checking the mark keeps text left over from an earlier test from being
            // taken as this test's print.
            for (int i = 0; i < 100 && (PrintOutput.LastOutput == null || !PrintOutput.LastOutput.Contains(mark)); i++) Thread.Sleep(100);
            // Returns an empty string rather than null when nothing was printed, so the caller's
            // Contains asserts fail with a plain message.
            return PrintOutput.LastOutput ?? string.Empty;
        }

        [Fact]
        public void Avery5160LabelsPrintNameAndAddressOfEachCustomer()
        {
            var pm = new PersistenceManager();
            // Two customers, each with one address under the same code, so the builder below can
            // find each address's customer name.
            foreach (var (code, name, a1, city) in new[] { (1L, "Ada Byron", "12 Main St", "Springfield"), (2L, "Alan Turing", "7 Park Ave", "Bletchley") })
            {
                var customer = pm.CreateEntity<Customer>();
                customer.Id = code; customer.CustomerCode = code; customer.FullName = name;
                var address = pm.CreateEntity<CustomerAddress>();
                address.Id = code; address.CustomerCode = code; address.Address1 = a1; address.City = city; address.State = "IL"; address.Zip = "62701";
                pm.AddToDataSource(customer, address);
            }
            // Builds one label per address, taking the full name from the customer whose
            // CustomerCode matches.
            var labels = pm.GetEntities<CustomerAddress>(QueryStrategy.DataSourceOnly).Select(a => new AddressPrintLabelViewModel
            {
                CustomerFullName = pm.GetEntity<Customer>(new RdbQuery(typeof(Customer), CustomerDataRow.CustomerCodeEntityColumn, EntityQueryOp.EQ, a.CustomerCode)).FullName,
                Address1 = a.Address1, Address2 = a.Address2, City = a.City, State = a.State, Zip = a.Zip
            }).ToList();

            var report = new CustomerAddressAvery5160Label { DataSource = labels };
            // This print has produced its text by the time Print returns, so LastOutput is read
            // directly without waiting.
            report.Print("LabelPrinter");

            var lines = PrintOutput.LastOutput.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // Each label gives three lines: the name, the first address line, and then city, state
            // and zip as "City, ST Zip". The null second address line adds no text, and blank
            // lines are dropped before comparing.
            Assert.Equal(new[] { "Ada Byron", "12 Main St", "Springfield, IL 62701", "Alan Turing", "7 Park Ave", "Bletchley, IL 62701" },
                lines.Where(l => l.Length > 0).ToArray());
        }

        [Fact]
        public void ProductLabelsPrintTheShortestBarcodeOfEachProduct()
        {
            var pm = new PersistenceManager();
            foreach (var (id, barcode) in new[] { (1L, "0001"), (2L, "22") })
            {
                var row = pm.CreateEntity<viewProductShortestBarcode>();
                row.Id = id; row.Barcode = barcode;
                pm.AddToDataSource(row);
            }
            // Product 2 already has a longer barcode, product 1 has none, and product 3 has no
            // shortest-barcode row.
            var labels = new List<ProductLabelViewModel> { new ProductLabelViewModel { Id = 2, Barcode = "2222222" }, new ProductLabelViewModel { Id = 1 }, new ProductLabelViewModel { Id = 3, Barcode = "333" } };

            // Each label with a matching row takes that row's barcode. Product 2 gets "22" in
            // place of "2222222", product 1 gets "0001", and product 3 keeps "333".
            PrinterTools.LoadShortestBarcodes(pm, labels, QueryStrategy.DataSourceOnly, _log, string.Empty);
            PrinterTools.SendLabelsToPrinter(labels, "Avery 5160 Product Labels", "Zebra");

            // The printed lines follow the order of the label list, not the product ids.
            Assert.Equal("22\n0001\n333", string.Join("\n", PrintOutput.LastOutput.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries)));
        }

        [Fact]
        public void ReceiptLogoComesFromTheStoredImage()
        {
            var pm = new PersistenceManager();
            var image = pm.CreateEntity<RtImage>();
            image.Id = 5; image.Inactive = false;
            // A 3 by 2 bitmap stored as bytes; its size is checked once it comes back as the logo.
            image.ImageData = ImageUtils.Instance.ImageToBinary(new Bitmap(3, 2));
            pm.AddToDataSource(image);
            var settings = pm.CreateEntity<CompanySettings>();
            // The settings entity is never added to the data source; it reaches the image helper
            // directly through LoadRequiredData.
            settings.ReceiptLogoImageId = 5;

            ImageUtils.Instance.LoadRequiredData(pm.CreateEntity<CompanyInfo>(), settings, pm.CreateEntity<InvGroup>(), _log, new ExCoreInfo(), QueryStrategy.DataSourceOnly);
            ImageUtils.Instance.LoadRtImages(pm);
            var picture = new XRPictureBox();

            // The logo is set on the picture box passed by reference; the matching 3 by 2 size
            // shows the stored bytes were decoded back into the same image.
            Assert.True(ImageUtils.Instance.LoadReceiptLogo(ref picture));
            Assert.Equal(new Size(3, 2), picture.ImageSource.Image.Size);
        }

        [Fact]
        public void SavedGridLayoutIsRestoredForTheSameEmployee()
        {
            var pm = new PersistenceManager();
            var info = new ExCoreInfo { CompanyCode = 7, EmployeeId = 9, CustomLayoutLevel = 0 };
            // Builds the same grid each time, with a Sku column of the given width and a Price
            // column either shown or hidden, so saved and restored views have matching column
            // names.
            DevExpress.XtraGrid.Views.Grid.GridView Grid(int skuWidth, bool priceVisible)
            {
                var view = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gvProducts" };
                view.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Name = "colSku", FieldName = "Sku", Width = skuWidth, VisibleIndex = 0 });
                view.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Name = "colPrice", FieldName = "Price", Visible = priceVisible, VisibleIndex = priceVisible ? 1 : -1 });
                return view;
            }

            LayoutsManager.SaveCustomLayout(pm, Grid(140, false), "My layout", QueryStrategy.Normal, _log, info);
            var restored = Grid(75, true);
            // The restored grid starts with width 75 and Price shown; after loading, both columns
            // take the saved values.
            var layout = LayoutsManager.LoadCustomLayout(pm, restored, true, QueryStrategy.Normal, _log, info);

            Assert.Equal("My layout", layout.LayoutName);
            Assert.Equal(140, restored.Columns[0].Width);
            Assert.False(restored.Columns[1].Visible);
        }

        [Fact]
        public void SavedPivotFilterValuesAreRestoredWithTheFieldsType()
        {
            var pm = new PersistenceManager();
            var info = new ExCoreInfo { CompanyCode = 7, EmployeeId = 9, CustomLayoutLevel = 0 };
            DevExpress.XtraPivotGrid.PivotGridControl Pivot()
            {
                var pivot = new DevExpress.XtraPivotGrid.PivotGridControl { Name = "pgSales" };
                pivot.Fields.Add(new DevExpress.XtraPivotGrid.PivotGridField { Name = "fieldPrice", FieldName = "Price", DataType = typeof(decimal) });
                // Price filters on a decimal and SoldOn on a date, so each filter value must come
                // back in its field's type.
                pivot.Fields.Add(new DevExpress.XtraPivotGrid.PivotGridField { Name = "fieldSold", FieldName = "SoldOn", DataType = typeof(DateTime) });
                return pivot;
            }
            var saved = Pivot();
            saved.Fields[0].FilterValues.Add(12.5M);
            saved.Fields[1].FilterValues.FilterType = DevExpress.XtraPivotGrid.PivotFilterType.Included;
            saved.Fields[1].FilterValues.Add(new DateTime(2026, 12, 14));

            // SaveFilters makes the filter values part of the saved layout.
            LayoutsManager.SaveLayout_Json(pm, saved, new LayoutViewModel(null) { LayoutName = "By price", SaveFilters = true }, 7, 9, "pgSales", QueryStrategy.Normal, _log, info);
            var restored = Pivot();
            LayoutsManager.LoadCustomLayout(pm, restored, true, QueryStrategy.Normal, _log, info);

            // The arrays compare boxed values, so 12.5 read back as a double or a string would not
            // equal the decimal 12.5M.
            Assert.Equal(new object[] { 12.5M }, restored.Fields[0].FilterValues.Values);
            Assert.Equal(new object[] { new DateTime(2026, 12, 14) }, restored.Fields[1].FilterValues.Values);
            Assert.Equal(DevExpress.XtraPivotGrid.PivotFilterType.Included, restored.Fields[1].FilterValues.FilterType);
        }

        [Fact]
        public void GridLayoutXmlWithADeclarationIsApplied()
        {
            var grid = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gvProducts" };
            grid.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { Name = "colSku", FieldName = "Sku", Width = 75, VisibleIndex = 0 });
            var layout = new PersistenceManager().CreateEntity<Layout>();
            layout.LayoutXML = "<?xml version=\"1.0\" encoding=\"utf-8\"?><XtraSerializer version=\"1.0\" application=\"View\"><property name=\"Columns\" iskey=\"true\" value=\"1\">"
                + "<property name=\"Item1\" isnull=\"true\" iskey=\"true\"><property name=\"Name\">colSku</property><property name=\"Width\">140</property><property name=\"Visible\">true</property></property></property></XtraSerializer>";

            // The stored XML begins with an XML declaration, and the load must still set colSku to
            // a width of 140.
            LayoutsManager.LoadLayout_Xml(grid, layout, _log, new ExCoreInfo());

            Assert.Equal(140, grid.Columns[0].Width);
        }

        /// <summary>A transaction (type 1) with lines of the given quantities, printed on "FrontCounter" with the named layout; the print settings are loaded for company 7.</summary>
        private PersistenceManager ReceiptRows(string transactionNumber, string layoutName, params decimal[] quantities)
        {
            var pm = new PersistenceManager();
            // Workstation 3 prints sales receipts with layout 10, whose name selects the receipt
            // design under test.
            var workstation = pm.CreateEntity<Workstation>(); workstation.WorkstationId = 3; workstation.SalesReceiptLayoutId = 10;
            var layout = pm.CreateEntity<PrinterLayout>(); layout.Id = 10; layout.Name = layoutName;
            // Maps workstation 3 and layout 10 to the enabled printer "FrontCounter", whose name
            // appears in the printed file names.
            var printer = pm.CreateEntity<WorkstationPrinterLayout>(); printer.Id = 1; printer.WorkstationId = 3; printer.PrinterLayoutId = 10; printer.IsEnabled = true; printer.PrinterName = "FrontCounter";
            var type = pm.CreateEntity<TransactionType>(); type.Id = 1; type.ReceiptTitleText = "Sales Receipt";
            var receipt = pm.CreateEntity<viewPrintReceipt>(); receipt.Id = 100; receipt.TransactionNumber = transactionNumber; receipt.TransactionTypeId = 1; receipt.Subtotal = 25m; receipt.Taxes = 2m; receipt.Total = 27m;
            var tender = pm.CreateEntity<viewPrintReceiptTender>(); tender.Id = 1; tender.TransactionId = 100; tender.TenderType = "CASH"; tender.Amount = 27m;
            // Two trailers for the same document type, one for company 8 and one for company 7;
            // only company 7's data is loaded, so only "Thank you" may appear.
            var otherTrailer = pm.CreateEntity<DocTrailerTemplate>(); otherTrailer.Id = 1; otherTrailer.CompanyCode = 8; otherTrailer.DocTypeId = 1; otherTrailer.DocTrailer = "Other company"; otherTrailer.Inactive = false;
            var trailer = pm.CreateEntity<DocTrailerTemplate>(); trailer.Id = 2; trailer.CompanyCode = 7; trailer.DocTypeId = 1; trailer.DocTrailer = "Thank you"; trailer.Inactive = false;
            pm.AddToDataSource(workstation, layout, printer, type, receipt, tender, otherTrailer, trailer);
            // One detail line per quantity, each priced at 12.50 and numbered from 1, so their
            // SKUs read SKU-1, SKU-2 and so on.
            for (int i = 0; i < quantities.Length; i++)
            {
                var line = pm.CreateEntity<viewPrintReceiptDetail>(); line.Id = i + 1; line.TransactionId = 100; line.Quantity = quantities[i]; line.UnitPrice = 12.5m; line.Sku = "SKU-" + (i + 1); line.SkuExtended = "SKU-" + (i + 1) + "-RED"; line.Description = "Widget " + (i + 1);
                pm.AddToDataSource(line);
            }
            var companyInfo = pm.CreateEntity<CompanyInfo>(); companyInfo.CompanyCode = 7;
            // Loads the print data for company 7 without company settings; a test that needs
            // settings calls LoadRequiredData again with them.
            ReceiptPrintUtil.Instance.LoadRequiredData(pm, companyInfo, null, pm.CreateEntity<InvGroup>(), workstation, Label(pm), _log, QueryStrategy.Normal, new ExCoreInfo());
            return pm;
        }

        private static CompanyLabel Label(PersistenceManager pm)
        {
            // A new label on each call, carrying the tax label that receipts print as "GST:".
            var label = pm.CreateEntity<CompanyLabel>(); label.TaxLabel = "GST";
            return label;
        }

        [Fact]
        public void PrintReceiptPrintsTheTransactionOnTheWorkstationsReceiptPrinter()
        {
            var pm = ReceiptRows("R-100", "40col Receipt", 2);
            // Setting a fresh temp folder makes each print also write a file there named after the
            // printer, which the reprint check counts.
            PrintOutput.Folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "reports-" + Guid.NewGuid().ToString("N"));

            ReceiptPrintUtil.Instance.PrintReceipt(pm, 100, Label(pm));
            var text = WaitForOutput("R-100");
            // A reprint through the same manager prints the receipt again.
            ReceiptPrintUtil.Instance.PrintReceipt(pm, 100, Label(pm));
            string[] printed = new string[0];
            // Waits up to five seconds for the second file; printed[1] is read only when two files
            // exist.
            for (int i = 0; i < 50 && printed.Length < 2; i++) { Thread.Sleep(100); printed = System.IO.Directory.GetFiles(PrintOutput.Folder); }
            var reprint = printed.Length < 2 ? string.Empty : System.IO.File.ReadAllText(printed[1]);
            // Removes the folder and resets PrintOutput.Folder before the asserts, so a failing
            // assert leaves no files behind and later tests write no files here.
            System.IO.Directory.Delete(PrintOutput.Folder, true);
            PrintOutput.Folder = null;

            Assert.Equal(2, printed.Length);
            Assert.All(printed, p => Assert.EndsWith("-FrontCounter.txt", p));
            Assert.Contains("R-100", reprint);
            // The first non-blank line is the title that transaction type 1 supplies.
            Assert.Equal("Sales Receipt", text.Split(new[] { Environment.NewLine }, StringSplitOptions.None).First(l => l.Length > 0));
            Assert.Contains("GST:", text);
            Assert.Contains("CASH", text);
            // 27.00 is both the receipt total and the cash tender amount.
            Assert.Contains("27.00", text);
            Assert.Contains("SKU-1", text);
            Assert.Contains("Widget 1", text);
            // The trailer is the one of the company whose settings were loaded.
            Assert.Contains("Thank you", text);
            Assert.DoesNotContain("Other company", text);
            // An open sale has no completion date.
            Assert.DoesNotContain("Completed on", text);
        }

        [Fact]
        public void LetterReceiptOfASaleWithAReturnedItemIsTitledExchange()
        {
            // Quantities 1 and -1 give a sale line and a returned line, which titles the receipt
            // "Exchange" instead of "Sales Receipt".
            var pm = ReceiptRows("R-101", "Letter Receipt", 1, -1);
            // The flag is set on the cached layout after ReceiptRows has loaded the print data,
            // and the print still picks it up.
            pm.GetEntities<PrinterLayout>(QueryStrategy.CacheOnly)[0].ShowSkuExt = true;

            ReceiptPrintUtil.Instance.PrintReceipt(pm, 100, Label(pm));

            var text = WaitForOutput("R-101");
            Assert.Equal("Exchange", text.Split(new[] { Environment.NewLine }, StringSplitOptions.None).First(l => l.Length > 0));
            // The layout shows the extended SKU.
            Assert.Contains("SKU-1-RED", text);
        }

        [Theory]
        [InlineData("40col Receipt")]
        [InlineData("40col Receipt v2")]
        [InlineData("40col Streamlined Receipt")]
        [InlineData("Letter Receipt")]
        [InlineData("Receipt Letter v2")]
        public void ReceiptOfACustomerWithStoreCreditHidesItWhenTheCompanySettingSaysSo(string layoutName)
        {
            // The transaction number carries the layout name, so each theory case waits for its
            // own print and not one left by an earlier case.
            var pm = ReceiptRows("SC-" + layoutName, layoutName, 1);
            // The receipt amounts are 25, 2 and 27, so "40.00" on the receipt could only come from
            // the store credit.
            var receipt = pm.GetEntities<viewPrintReceipt>(QueryStrategy.CacheOnly)[0]; receipt.CustomerCode = 12; receipt.StoreCredit = 40m;
            var settings = pm.CreateEntity<CompanySettings>(); settings.HideStoreCreditOnReceipt = true;
            var companyInfo = pm.CreateEntity<CompanyInfo>(); companyInfo.CompanyCode = 7;
            // Reloads the print data with settings that hide store credit, in place of the
            // settingless load done by ReceiptRows.
            ReceiptPrintUtil.Instance.LoadRequiredData(pm, companyInfo, settings, pm.CreateEntity<InvGroup>(), pm.GetEntities<Workstation>(QueryStrategy.CacheOnly)[0], Label(pm), _log, QueryStrategy.Normal, new ExCoreInfo());

            ReceiptPrintUtil.Instance.PrintReceipt(pm, 100, Label(pm));

            var text = WaitForOutput("SC-" + layoutName);
            Assert.Contains("SC-" + layoutName, text);
            Assert.DoesNotContain("Store Credit", text);
            Assert.DoesNotContain("40.00", text);
        }

        [Fact]
        public void WebOrderReceiptPrintsTheWebOrderItsShipToAndShipments()
        {
            var pm = ReceiptRows("R-102", "40col Receipt", 1);
            // Web order details for transaction 100, with the web id and ship-to name the receipt
            // must show.
            var order = pm.CreateEntity<viewA2Cv1_1_TransactionDetails>(); order.Id = 100; order.A2COrderId = 9; order.WebId = "W-5001"; order.ShippingFirstName = "Grace"; order.ShippingLastName = "Hopper";
            // One shipment of transaction 100, with its carrier and tracking number.
            var shipment = pm.CreateEntity<viewTransactionShippingDetail>(); shipment.Id = 1; shipment.TransactionId = 100; shipment.DeliveryType = "UPS"; shipment.TrackingNumber = "1Z999"; shipment.ShippedItemCount = 1;
            pm.AddToDataSource(order, shipment);

            ReceiptPrintUtil.Instance.PrintWebOrder(pm, 100, Label(pm));

            var text = WaitForOutput("R-102");
            Assert.Contains("W-5001", text);
            Assert.Contains("Grace Hopper", text);
            Assert.Contains("1Z999", text);
        }

        [Fact]
        public void TransferShippingLabelShowsTheTransferNumber()
        {
            var pm = new PersistenceManager();
            // Transfer 30 of company 7; the label prints its number and status on "Transfer #:"
            // and "Status:" lines.
            var transfer = pm.CreateEntity<Transfer>(); transfer.Id = 30; transfer.CompanyCode = 7; transfer.TransferNumber = "T-30"; transfer.Status = "Shipped";
            pm.AddToDataSource(transfer);

            TransferOperations.PrintShippingLabel(pm, 30, null, _log, new ExCoreInfo());

            var text = WaitForOutput("T-30");
            Assert.Contains("Transfer #: T-30", text);
            Assert.Contains("Status: Shipped", text);
        }

        // A card slip built from the terminal's reply keeps its acquirer data and invoice number.
        [Fact]
        public void CardSlipFromATerminalReplyKeepsItsAcqRefDataAndInvoiceNumber()
        {
            var reply = new PrintCardResponse { Balance = "5.00", AcqRefData = "K12345", ProcessData = "PD-1", InvoiceNumber = "500" };

            // Builds the slip straight from the reply object; no data source is involved.
            var slip = new EntityServices.Models.CardResponseBase(reply);

            Assert.Equal(("K12345", "500"), (slip.AcqRefData, slip.InvoiceNumber));
        }

        [Fact]
        public void PrintPurchaseOrderPreviewsTheOrderWithItsLines()
        {
            var pm = new PersistenceManager();
            // Vendor 4 is the order's vendor, so its name appears on the printout.
            var vendor = pm.CreateEntity<Vendor>(); vendor.VendorId = 4; vendor.Name = "Acme Supply";
            var po = pm.CreateEntity<PurchaseOrder>(); po.Id = 50; po.CompanyCode = 7; po.PONumber = "PO-50"; po.VendorId = 4; po.OrderTotal = 10m;
            // One line of 4 at 2.50; its 10.00 equals the order total.
            var line = pm.CreateEntity<viewPurchaseOrdersFullDetail>(); line.CompanyCode = 7; line.POId = 50; line.PurchaseOrderDetailId = 1; line.OrderQuantity = 4; line.UnitCost = 2.5m; line.Sku = "P-77"; line.Description = "Hiking boot";
            // The document type 8 trailer for company 7, printed at the foot of the order.
            var trailer = pm.CreateEntity<DocTrailerTemplate>(); trailer.Id = 1; trailer.CompanyCode = 7; trailer.DocTypeId = 8; trailer.DocTrailer = "Ship complete"; trailer.Inactive = false;
            pm.AddToDataSource(vendor, po, line, trailer);
            var info = new ExCoreInfo { CompanyCode = 7 };

            // An empty workstation entity and a null last argument still let the print go ahead
            // and return true.
            Assert.True(PurchaseOrderOperations.PrintPurchaseOrder(pm, pm.CreateEntity<Workstation>(), QueryStrategy.Normal, po, _log, info, null));

            var text = WaitForOutput("PO-50");
            Assert.Contains("Acme Supply", text);
            Assert.Contains("Purchase Order", text);
            Assert.Contains("10.00", text);
            Assert.Contains("P-77", text);
            Assert.Contains("Hiking boot", text);
            Assert.Contains("Ship complete", text);
        }
    }
}
