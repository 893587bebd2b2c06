/*
 * FillDataSource first adds rows to the PersistenceManager's data source, so that every later
 * lookup finds them. Main then runs four steps in order and writes each result to the console: it
 * resolves a barcode to its product and brand and lists that brand's products, takes the next SKU,
 * reads store quantities for two products and prints a receipt. The constants at the top link the
 * seeded rows to the lookups, because the same company, store and workstation values are written
 * into the rows and passed to the calls. The exit code is 0 once the receipt text appears in
 * PrintOutput and 1 otherwise.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using DevExpress.XtraPrinting;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Unmapped;

namespace EntityServices.Example
{
    /// <summary>
    /// Does what one of the product's programs does with EntityServices: puts a few rows into the
    /// IdeaBlade stand-in's data source (the database), then looks up a product, takes the next SKU,
    /// reads a store quantity and prints a receipt through the DevExpress stand-in.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Written into the CompanyCode of the seeded products, barcode, store quantity, company
        /// info, document trailer and receipt, and also passed to the lookups and to exCoreInfo, so
        /// one edit moves the rows and the queries together.
        /// </summary>
        private const long CompanyCode = 7;
        /// <summary>
        /// Serves as the store's InvGroupId in exCoreInfo and in the InvGroup, store-quantity and
        /// receipt rows. It is also the store argument of RetrieveQuantityRecords and
        /// InvGroupService.GetById.
        /// </summary>
        private const long StoreId = 3;
        /// <summary>
        /// Matches the Workstation and WorkstationPrinterLayout rows, so the workstation lookup
        /// finds the row whose receipt layout is 10.
        /// </summary>
        private const long WorkstationId = 5;
        /// <summary>
        /// One constant passed to every service lookup, to the next-SKU call and to
        /// LoadRequiredData, so all of them query the same way.
        /// </summary>
        private const QueryStrategy Strategy = QueryStrategy.Normal;

        /// <summary>
        /// The return value becomes the process exit code.
        /// </summary>
        private static int Main()
        {
            // The product runs in the stores' culture; receipts print dollar amounts.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("en-US");
            // Everything the run writes goes under this temp folder: logs in its logs subfolder
            // and receipt output in printed.
            var output = Path.Combine(Path.GetTempPath(), "EntityServices-example");
            var logger = new LoggingService { LogFolder = Path.Combine(output, "logs") };
            // Its LoggingLevel is passed to each service call, and the whole object goes to the
            // SKU, quantity and receipt helpers.
            var exCoreInfo = new ExCoreInfo { CompanyCode = CompanyCode, InvGroupId = StoreId, LoggingLevel = "INFO" };
            var manager = new PersistenceManager();
            // Runs before the first lookup below, so the services query rows that already exist.
            FillDataSource(manager);

            // Product search: a scanned barcode, then the products of the barcode's brand.
            var barcode = new BarcodeService().GetByCompanyBarcode(manager, CompanyCode, "0001234", logger, Strategy, exCoreInfo.LoggingLevel);
            // One ProductService instance serves both the lookup by id and the brand search.
            var products = new ProductService();
            // The seeded barcode row points at ProductId 1, so the scanned product is the 1001-RED
            // row.
            var scanned = products.GetById(manager, barcode.ProductId, logger, Strategy, exCoreInfo.LoggingLevel);
            var brand = new BrandService().GetById(manager, scanned.BrandId, logger, Strategy, exCoreInfo.LoggingLevel);
            Console.WriteLine($"Barcode 0001234: {scanned.SkuExtended} {scanned.Description} ({brand.DisplayName}) {scanned.Price:0.00}");
            // Among the seeded rows, brand 1 owns products 1, 2 and 3, and product 3 is the only
            // one marked Inactive. Product 4 belongs to brand 2.
            var search = new ProductSearchDTO { CompanyCode = CompanyCode, BrandId = brand.Id, ExcludeInactive = true };
            foreach (var product in products.SearchBy(manager, search, logger, Strategy, exCoreInfo.LoggingLevel))
                Console.WriteLine($"  {brand.DisplayName} product: {product.SkuExtended} {product.Description}");

            // Next SKU: the server's next number, skipping numbers already taken.
            Console.WriteLine("Next SKU: " + EntityTools.GetNextAvailableSkuWithRetry(manager, CompanyCode, Strategy, true, logger, exCoreInfo));

            // Store quantities of the scanned product and of a product not stocked in the store yet.
            var productDetails = new Dictionary<long, string> { { scanned.Id, scanned.SkuExtended }, { 2, "1002-BLU" } };
            // Keys are product ids and values their SkuExtended. Only product 1 has an InvStoreQty
            // row, so product 2 is the case of a product with no quantity record in store 3.
            var quantities = InvStoreQtyUtil.RetrieveQuantityRecords(manager, productDetails, StoreId, logger, exCoreInfo);
            Console.WriteLine($"Store {StoreId} quantities (continue: {quantities.ContinueOn}):");
            // The seeded quantity row would print as "1001-RED: 12 on hand, min 2, max 20".
            foreach (var qty in quantities.ResultList)
                Console.WriteLine($"  {qty.SkuExtended}: {qty.StoreQuantity} on hand, min {qty.Min}, max {qty.Max}");

            // Receipt of transaction 100, printed on the workstation's receipt printer with the
            // company, store and workstation settings loaded at start-up.
            PrintOutput.Folder = Path.Combine(output, "printed");
            // The four ids used here match rows seeded by FillDataSource: company 7, label 1,
            // store 3 and workstation 5.
            var companyInfo = new CompanyInfoService().GetById(manager, CompanyCode, logger, Strategy, exCoreInfo.LoggingLevel);
            var companyLabel = new CompanyLabelService().GetById(manager, 1, logger, Strategy, exCoreInfo.LoggingLevel);
            var invGroup = new InvGroupService().GetById(manager, StoreId, logger, Strategy, exCoreInfo.LoggingLevel);
            var workstation = new WorkstationService().GetById(manager, WorkstationId, logger, Strategy, exCoreInfo.LoggingLevel);
            // The second argument is passed as null. The rest are the four rows just loaded plus
            // the logger, strategy and exCoreInfo.
            ReceiptPrintUtil.Instance.LoadRequiredData(manager, companyInfo, null, invGroup, workstation, companyLabel, logger, Strategy, exCoreInfo);
            // 100 is the Id of the seeded viewPrintReceipt row and the TransactionId of its two
            // detail lines and its tender.
            ReceiptPrintUtil.Instance.PrintReceipt(manager, 100, companyLabel);
            // Polls up to 100 times at 100 ms each, about 10 seconds. It stops as soon as the last
            // output contains R-100, the seeded receipt's TransactionNumber, so the output is
            // waited for rather than read the moment PrintReceipt returns.
            for (int i = 0; i < 100 && (PrintOutput.LastOutput == null || !PrintOutput.LastOutput.Contains("R-100")); i++) Thread.Sleep(100);
            // Repeats the loop's test, because the loop also ends when its 100 tries run out
            // without a match.
            if (PrintOutput.LastOutput == null || !PrintOutput.LastOutput.Contains("R-100"))
            {
                Console.WriteLine("Receipt: nothing printed; see the log " + logger.LogFilePath);
                return 1;
            }
            // Picks the file whose path sorts last in the printed folder. This line is reached
            // only after output containing R-100 has been seen.
            Console.WriteLine("Receipt printed to " + Directory.GetFiles(PrintOutput.Folder).OrderBy(f => f).Last() + ":");
            Console.WriteLine(PrintOutput.LastOutput);
            return 0;
        }

        /// <summary>The rows the database holds: brands, products, barcodes, a store quantity, the
        /// SKU numbers, a sale with its lines and tender, and the company's print settings.</summary>
        private static void FillDataSource(PersistenceManager manager)
        {
            // Creates an entity of type T, lets the caller set its columns and then adds it to the
            // data source. Because set runs first, each row enters the data source already filled.
            void Row<T>(Action<T> set) where T : Entity
            {
                var entity = manager.CreateEntity<T>();
                set(entity);
                manager.AddToDataSource(entity);
            }

            // Brand 1 is the brand the scanned product points at.
            Row<Brand>(b => { b.Id = 1; b.DisplayName = "Acme"; });
            Row<Brand>(b => { b.Id = 2; b.DisplayName = "Globex"; });
            // Product 1 is the target of barcode 0001234 and the only product with a
            // store-quantity row.
            Row<Product>(p => { p.Id = 1; p.CompanyCode = CompanyCode; p.BrandId = 1; p.Sku = "1001"; p.SkuExtended = "1001-RED"; p.Description = "Trail shoe"; p.Price = 59.99m; });
            Row<Product>(p => { p.Id = 2; p.CompanyCode = CompanyCode; p.BrandId = 1; p.Sku = "1002"; p.SkuExtended = "1002-BLU"; p.Description = "Rain jacket"; p.Price = 89.50m; });
            // Inactive and given no price. It is the only inactive row, so it is the one the brand
            // search's ExcludeInactive flag concerns.
            Row<Product>(p => { p.Id = 3; p.CompanyCode = CompanyCode; p.BrandId = 1; p.Sku = "1003"; p.SkuExtended = "1003"; p.Description = "Old cap"; p.Inactive = true; });
            // Belongs to brand 2, outside the brand Main searches.
            Row<Product>(p => { p.Id = 4; p.CompanyCode = CompanyCode; p.BrandId = 2; p.Sku = "2001"; p.SkuExtended = "2001"; p.Description = "Water bottle"; p.Price = 12m; });
            Row<ProductBarcode>(b => { b.Id = 1; b.CompanyCode = CompanyCode; b.Barcode = "0001234"; b.ProductId = 1; });
            Row<InvStoreQty>(q => { q.Id = 1; q.CompanyCode = CompanyCode; q.InvGroupId = StoreId; q.ProductId = 1; q.SkuExtended = "1001-RED"; q.StoreQuantity = 12; q.Min = 2; q.Max = 20; });
            // The number the next-SKU step starts from.
            Row<procGetNextSku>(n => n.NextSku = 1001);
            // Numbers 1001 to 1003 are listed as taken, beginning at the NextSku value above. The
            // set lambda runs inside Row at once, so each row gets its own sku.
            foreach (var sku in new long[] { 1001, 1002, 1003 }) Row<viewSkuList>(v => { v.Sku = sku.ToString(); v.SkuAsNumeric = sku; });

            Row<CompanyInfo>(c => { c.CompanyCode = CompanyCode; c.CompanyName = "Example Outfitters"; });
            Row<CompanyLabel>(l => { l.Id = 1; l.TaxLabel = "Sales tax"; });
            Row<InvGroup>(g => g.InvGroupId = StoreId);
            // SalesReceiptLayoutId 10 is the Id of the PrinterLayout row and the PrinterLayoutId
            // of the enabled WorkstationPrinterLayout below.
            Row<Workstation>(w => { w.WorkstationId = WorkstationId; w.SalesReceiptLayoutId = 10; });
            // Id 1 matches the receipt's TransactionTypeId.
            Row<TransactionType>(t => { t.Id = 1; t.ReceiptTitleText = "Sales Receipt"; });
            Row<PrinterLayout>(l => { l.Id = 10; l.Name = "40col Receipt"; });
            Row<WorkstationPrinterLayout>(w => { w.Id = 1; w.WorkstationId = WorkstationId; w.PrinterLayoutId = 10; w.IsEnabled = true; w.PrinterName = "FrontCounter"; });
            Row<DocTrailerTemplate>(d => { d.Id = 1; d.CompanyCode = CompanyCode; d.DocTypeId = 1; d.DocTrailer = "Thank you for shopping with us"; d.Inactive = false; });
            // TransactionNumber R-100 is the text Main waits for in the printed output.
            Row<viewPrintReceipt>(r => { r.Id = 100; r.CompanyCode = CompanyCode; r.InvGroupId = StoreId; r.TransactionNumber = "R-100"; r.TransactionTypeId = 1;
                r.RecDisplayName = "Downtown"; r.Address1 = "12 Main St"; r.City = "Springfield"; r.State = "IL"; r.Zip = "62701"; r.StorePhone = "217-555-0100";
                // Subtotal 149.49 is the two detail lines, 59.99 + 89.50. Total 161.45 is 149.49 +
                // 11.96 tax, which equals the cash tender amount.
                r.StartDate = new DateTime(2026, 12, 14, 10, 30, 0); r.EndDate = new DateTime(2026, 12, 14, 10, 32, 0); r.Subtotal = 149.49m; r.Taxes = 11.96m; r.Total = 161.45m; });
            Row<viewPrintReceiptDetail>(d => { d.Id = 1; d.TransactionId = 100; d.ProductId = 1; d.Sku = "1001"; d.SkuExtended = "1001-RED"; d.Description = "Trail shoe"; d.Quantity = 1; d.UnitPrice = 59.99m; d.TotalLineItemPrice = 59.99m; });
            Row<viewPrintReceiptDetail>(d => { d.Id = 2; d.TransactionId = 100; d.ProductId = 2; d.Sku = "1002"; d.SkuExtended = "1002-BLU"; d.Description = "Rain jacket"; d.Quantity = 1; d.UnitPrice = 89.50m; d.TotalLineItemPrice = 89.50m; });
            Row<viewPrintReceiptTender>(t => { t.Id = 1; t.TransactionId = 100; t.TenderType = "CASH"; t.Amount = 161.45m; });
        }
    }
}
