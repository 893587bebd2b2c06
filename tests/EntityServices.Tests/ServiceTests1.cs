/*
 * Checks one lookup per entity service against an in-memory PersistenceManager that each test
 * fills through the Row helper. A test creates entities, sets their keys and filter fields, and
 * adds them to the data source. It then calls the real service method and asserts which rows come
 * back. Rows for a second company, store, workstation or customer are added so that a filter that
 * is too loose returns too many rows. Two tests take the data source offline to check that a
 * failed load yields null or 0 and does not throw.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Services;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using Xunit;

namespace EntityServices.Tests
{
    // Entity services A..Receipt (src/Services, first half): one lookup per job through the real
    // service, on rows put into the IdeaBlade stand-in's data source.
    public class ServiceTests1
    {
        /// <summary>
        /// Shorthand for the query strategy passed to every service call.
        /// </summary>
        private const QueryStrategy N = QueryStrategy.Normal;
        private readonly LoggingService _log = new LoggingService { LogFolder = Path.Combine(Path.GetTempPath(), "svc1-logs") };
        /// <summary>
        /// xUnit makes a new class instance for each test, so every test starts with an empty data
        /// source.
        /// </summary>
        private readonly PersistenceManager _pm = new PersistenceManager();

        /// <summary>
        /// Creates an entity, applies the setter, and only then adds it to the data source, so keys
        /// are set before the row is stored.
        /// </summary>
        private T Row<T>(Action<T> set) where T : Entity
        {
            var e = _pm.CreateEntity<T>();
            set(e);
            _pm.AddToDataSource(e);
            return e;
        }

        [Fact]
        public void BarcodeAndSkuFindTheProduct()
        {
            Row<Product>(p => { p.Id = 1; p.CompanyCode = 7; p.SkuExtended = "100-RED"; });
            Row<ProductBarcode>(b => { b.Id = 5; b.CompanyCode = 7; b.Barcode = "0123"; b.ProductId = 1; });
            // The same barcode text under company 8 checks that the company filter picks id 5, not
            // 6.
            Row<ProductBarcode>(b => { b.Id = 6; b.CompanyCode = 8; b.Barcode = "0123"; b.ProductId = 2; });
            var barcodes = new BarcodeService();
            Assert.Equal(5, barcodes.GetByCompanyBarcode(_pm, 7, "0123", _log, N, "").Id);
            IPersistenceService<ProductBarcode> svc = barcodes;
            Assert.Equal(2, svc.GetById(_pm, 6, _log, N, "").ProductId);
            // A missing id is expected to give a null entity, not a null reference.
            Assert.True(svc.GetById(_pm, 99, _log, N, "").IsNullEntity);
            Assert.Equal(1, new ProductService().GetBySkuExtended(_pm, "100-RED", _log, N, "").Id);
        }

        [Fact]
        public void DepartmentsOfAnIdList()
        {
            // The setter runs at once inside Row, so each department gets its own d.
            foreach (long d in new long[] { 10, 11, 12 }) Row<Department>(x => { x.DepartmentCode = d; x.CompanyCode = 7; });
            var found = new DepartmentService().GetByIdList(_pm, new List<long> { 10, 12 }, _log, N, new RT2_5.Models.Unmapped.ExCoreInfo { CompanyCode = 7 });
            // The order is sorted before comparing because the service's order is not asserted.
            Assert.Equal(new long[] { 10, 12 }, found.Select(d => d.DepartmentCode).OrderBy(d => d));
        }

        [Fact]
        public void StoreQuantitiesOfOneStoreAndAnAuditById()
        {
            Row<InvStoreQty>(q => { q.Id = 1; q.InvGroupId = 3; q.ProductId = 10; q.StoreQuantity = 4; });
            Row<InvStoreQty>(q => { q.Id = 2; q.InvGroupId = 4; q.ProductId = 10; q.StoreQuantity = 9; });
            Row<InvStoreQtyAudit>(a => { a.Id = 8; a.InvStoreQtyId = 1; a.QuantityChanged = -2; });
            // Products 10 and 11 in store 3 give only row 1; row 2 belongs to store 4, and product
            // 11 has no rows.
            var list = new InvStoreQtyService().GetByProductIdListStore(_pm, new List<long> { 10, 11 }, 3, _log, N, "");
            Assert.Equal(4, list.Single().StoreQuantity);
            Assert.Equal(-2, new InvStoreQtyAuditService().GetById(_pm, 8, _log, N, "").QuantityChanged);
        }

        [Fact]
        public void ByCompanyCodeGivesThatCompanysRowsOnly()
        {
            // Each type gets one row for company 7 and one for company 8, so each lookup for
            // company 8 must return exactly one row.
            foreach (long c in new long[] { 7, 8 })
            {
                Row<InvStoreQty>(q => { q.Id = c; q.CompanyCode = c; });
                // Customer companies use ids c + 100, so their addresses match by
                // CustomerCompanyId and not by equal ids.
                Row<CustomerCompany>(cc => { cc.Id = c + 100; cc.CompanyCode = c; });
                // Child rows such as addresses, allotments, shards, images, tenders and spiffs
                // carry no company code, so their company has to come through the parent key.
                Row<CustomerCompanyAddress>(a => { a.Id = c; a.CustomerCompanyId = c + 100; });
                Row<Department>(d => { d.DepartmentCode = c; d.CompanyCode = c; });
                Row<OTBPSDeptAllotment>(a => { a.Id = c; a.DepartmentCode = c; });
                Row<OpenToBuyPlan>(p => { p.Id = c; p.CompanyCode = c; });
                Row<OpenToBuyPlanShard>(s => { s.OpenToBuyPlanId = c; s.Month = (int)c; });
                Row<Product>(p => { p.Id = c; p.CompanyCode = c; });
                Row<ProductImage>(i => { i.Id = c; i.ProductId = c; });
                Row<Transaction>(t => { t.Id = c; t.CompanyCode = c; });
                Row<ReceiptTender>(t => { t.Id = c; t.TransactionId = c; });
                Row<viewPurchaseOrdersFullDetail>(v => { v.POId = c; v.CompanyCode = c; });
                Row<WorkOrder>(w => { w.Id = c; w.CompanyCode = c; });
                Row<WorkOrderImage>(i => { i.Id = c; i.WorkOrderId = c; });
                Row<TransactionDetail>(d => { d.Id = c; d.CompanyCode = c; });
                Row<TransactionDetailSpiff>(s => s.TransactionDetailId = c);
                Row<viewInTransitQty>(v => { v.InvStoreQtyId = c; v.CompanyCode = c; });
                Row<viewProductsForBPC>(v => { v.Id = c; v.CompanyCode = c; });
                Row<viewLineItemCustomer>(v => { v.LineItemCustomerCode = c; v.CompanyCode = c; });
                Row<viewProductVendorQtyDetailsByInvGroup>(v => v.CompanyCode = c);
            }
            Assert.Equal(8, new InvStoreQtyService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
            Assert.Equal(8, new CustomerCompanyAddressService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
            Assert.Equal(8, new OTBPSDeptAllotmentService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
            // A shard has only its plan id and month, so the month identifies the row returned.
            Assert.Equal(8, new OpenToBuyPlanShardShardService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Month);
            Assert.Equal(8, new ProductImageService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
            Assert.Equal(8, new ReceiptTenderService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
            Assert.Equal(8, new viewPurchaseOrderFullDetailService().GetByCompanyCode(_pm, 8, _log, N, "").Single().POId);
            Assert.Equal(8, new WorkOrderImageService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
            Assert.Equal(8, new TransactionDetailSpiffService().GetByCompanyCode(_pm, 8, _log, N, "").Single().TransactionDetailId);
            Assert.Equal(8, new viewinTransitQtyService().GetByCompanyCode(_pm, 8, _log, N, "").Single().InvStoreQtyId);
            Assert.Equal(8, new viewProductsForBPCService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
            Assert.Equal(8, new viewLineItemCustomerService().GetByCompanyCode(_pm, 8, _log, N, "").Single().LineItemCustomerCode);
            Assert.Equal(8, new viewProductVendorQtyDetailsByInvGroupService().GetByCompanyCode(_pm, 8, _log, N, "").Single().CompanyCode);
        }

        [Fact]
        public void WorkOrderDetailsByCompanyCodeAreDetailsNotWorkOrders()
        {
            Row<WorkOrder>(w => { w.Id = 1; w.CompanyCode = 7; });
            // The work order and its detail share company 7 but have different ids, so id 5 shows
            // that details were returned.
            Row<WorkOrderDetail>(d => { d.Id = 5; d.CompanyCode = 7; d.WorkOrderId = 1; });
            Assert.Equal(5, new WorkOrderDetailService().GetByCompanyCode(_pm, 7, _log, N, "").Single().Id);
        }

        [Fact]
        public void CustomerSearchByNameSkipsInactive()
        {
            Row<Customer>(c => { c.Id = 1; c.CompanyCode = 7; c.LastName = "Moss"; c.Inactive = false; });
            Row<Customer>(c => { c.Id = 2; c.CompanyCode = 7; c.LastName = "Moss"; c.Inactive = true; });
            Row<Customer>(c => { c.Id = 3; c.CompanyCode = 8; c.LastName = "Moss"; });
            // Of three customers named Moss, id 2 is inactive and id 3 belongs to company 8, which
            // leaves only id 1.
            var found = new CustomerService().SearchBy(_pm, new CustomerSearchDTO { CompanyCode = 7, LastName = "Moss", ExcludeInactive = true }, _log, N, "");
            Assert.Equal(new long[] { 1 }, found.Select(c => c.Id));
            Row<StoreCreditAudit>(a => { a.Id = 5; a.CompanyCode = 7; a.CustomerId = 1; });
            Row<StoreCreditAudit>(a => { a.Id = 6; a.CompanyCode = 7; a.CustomerId = 2; });
            Assert.Equal(5, new StoreCreditAuditService().SearchBy(_pm, new StoreCreditAuditSearchDTO { CompanyCode = 7, CustomerId = 1 }, _log, N, "").Single().Id);
            // The last argument is null here, unlike the empty string the other calls pass.
            Assert.Equal(5, new StoreCreditAuditService().GetByCustomerCodeList(_pm, new List<long> { 1 }, _log, N, null).Single().Id);
            _pm.DataSourceOnline = false; // a failed load is null, not a list that looks complete
            // Both list lookups are expected to give null while the data source is offline.
            Assert.Null(new StoreCreditAuditService().GetByCustomerCodeList(_pm, new List<long> { 1 }, _log, N, null));
            Assert.Null(new viewLineItemCustomerService().GetByCustomerCodeList(_pm, new List<long> { 1 }, _log, N, null));
        }

        [Fact]
        public void TendersOfATransaction()
        {
            Row<ReceiptTender>(t => { t.Id = 1; t.TransactionId = 40; t.Amount = 12.5m; });
            Row<ReceiptTender>(t => { t.Id = 2; t.TransactionId = 41; t.Amount = 3m; });
            // Transaction 40 has only the 12.5 tender; the 3 tender belongs to 41.
            Assert.Equal(12.5m, new ReceiptTenderService().GetByTransactionId(_pm, 40, _log, N, "").Single().Amount);
        }

        [Fact]
        public void PurchaseOrderByNumberAndFillRequestsPaged()
        {
            Row<PurchaseOrder>(p => { p.Id = 1; p.CompanyCode = 7; p.PONumber = "1234"; });
            Row<PurchaseOrder>(p => { p.Id = 2; p.CompanyCode = 7; p.PONumber = "1235"; });
            var found = new PurchaseOrderService().SearchBy(_pm, new PurchaseOrderSearchDTO { CompanyCode = 7, PONumber = "1235" }, _log, N, "");
            Assert.Equal(2, found.Single().Id);
            // The for variable is shared across passes, but Row runs the setter at once, so the
            // rows get ids 1, 2 and 3.
            for (long i = 1; i <= 3; i++) Row<FillRequest>(f => f.Id = i);
            // Page size 2 over three rows still expects all three, so the paged call has to gather
            // every page.
            var paged = new FillRequestService().ToEntityListPaged(_pm, _log, new PagedRdbQuery(new RdbQuery(typeof(FillRequest))) { PageSize = 2 }, N, "");
            Assert.Equal(3, paged.Count);
        }

        [Fact]
        public void DefectiveItemsOfACompany()
        {
            Row<DefectiveItem>(d => { d.Id = 1; d.CompanyCode = 7; d.ProductId = 10; });
            Row<DefectiveItem>(d => { d.Id = 2; d.CompanyCode = 8; d.ProductId = 11; });
            var found = new DefectiveItemService().SearchBy(_pm, new DefectiveItemSearchDTO { CompanyCode = 7 }, _log, N, "");
            Assert.Equal(10, found.Single().ProductId);
        }

        [Fact]
        public void DrawerCountsOfAWorkstation()
        {
            Row<CashDrawerCount>(c => { c.Id = 1; c.CompanyCode = 7; c.WorkstationId = 3; c.TwentyDollarCount = 4; });
            Row<CashDrawerCount>(c => { c.Id = 2; c.CompanyCode = 7; c.WorkstationId = 5; });
            var found = new CashDrawerCountService().SearchBy(_pm, new CashDrawerCountSearchDTO { CompanyCode = 7, WorkstationId = 3 }, _log, N, "");
            Assert.Equal(4, found.Single().TwentyDollarCount);
        }

        [Fact]
        public void LogInNeedsTheRightPasswordAndAnActiveUser()
        {
            var svc = new EmployeeService();
            // Stored passwords are EncryptString output, so LogIn must match the typed password
            // against that form.
            Row<Employee>(e => { e.EmployeeId = 1; e.CompanyCode = 7; e.UserName = "ann"; e.Password = svc.EncryptString("s3cret"); e.Inactive = false; });
            Row<Employee>(e => { e.EmployeeId = 2; e.CompanyCode = 7; e.UserName = "bob"; e.Password = svc.EncryptString("s3cret"); e.Inactive = true; });
            Assert.Equal(1, svc.LogIn(_pm, _log, "ann", "s3cret", 7, "").EmployeeId);
            Assert.Null(svc.LogIn(_pm, _log, "ann", "wrong", 7, ""));
            // Bob's password is right, but his row is inactive, so no employee is expected.
            Assert.Null(svc.LogIn(_pm, _log, "bob", "s3cret", 7, ""));
        }

        [Fact]
        public void CompanyInfoEmailConfigAndLayouts()
        {
            Row<CompanyInfo>(c => { c.CompanyCode = 7; c.CompanyName = "Seven"; });
            Row<EmailConfig>(e => { e.Id = 1; e.CompanyCode = 7; e.InvGroupId = 3; e.SmtpServer = "smtp.store3"; });
            Row<Layout>(l => { l.Id = 1; l.CompanyCode = 7; l.EmployeeId = 2; l.LayoutName = "mine"; });
            Row<Layout>(l => { l.Id = 2; l.CompanyCode = 7; l.EmployeeId = 4; });
            // Company info is looked up by its company code, 7.
            Assert.Equal("Seven", new CompanyInfoService().GetById(_pm, 7, _log, N, "").CompanyName);
            Assert.Equal("smtp.store3", new EmailConfigService().GetByInvGroupId(_pm, new EmailConfigSearchDTO(7) { InvGroupId = 3 }, _log, N, "", null).Single().SmtpServer);
            // Only employee 2's layout is expected; employee 4's row in the same company is left
            // out.
            Assert.Equal("mine", new LayoutService().SearchBy(_pm, new LayoutSearchDTO(7, 2), _log, N, "").Single().LayoutName);
        }

        [Fact]
        public void QbAccountsChangedAfterAGivenTime()
        {
            var t = new DateTime(2024, 5, 1);
            Row<QbExportAccount>(a => { a.Id = 1; a.CompanyCode = 7; a.ModifyDate = t; });
            Row<QbExportAccount>(a => { a.Id = 2; a.CompanyCode = 7; a.ModifyDate = t.AddHours(1); });
            // The row modified exactly at t is excluded and the one an hour later is kept, so the
            // filter is strictly after.
            var found = new QbExportAccountService().SearchBy(_pm, new QbExportAccountSearchDTO(7) { ModifyDate = t }, _log, N, "");
            Assert.Equal(2, found.Single().Id);
        }

        [Fact]
        public void QbSyncHistoryInASyncDateRange()
        {
            Row<QB_SyncHistory>(h => { h.Id = 1; h.CompanyCode = 7; h.SyncDate = new DateTime(2026, 3, 1); });
            Row<QB_SyncHistory>(h => { h.Id = 2; h.CompanyCode = 7; h.SyncDate = new DateTime(2026, 3, 5); });
            // The range starts between the two sync dates and ends after the second, so only row 2
            // is inside it.
            var found = new QB_SyncHistoryService().SearchBy(_pm, new QB_SyncHistorySearchDTO(7) { SyncDate_Start = new DateTime(2026, 3, 4), SyncDate_End = new DateTime(2026, 3, 6) }, _log, N, "");
            Assert.Equal(2, found.Single().Id);
        }

        [Fact]
        public void WebStoreProductBySkuAndPaged()
        {
            Row<OctopusProduct>(p => { p.Id = 1; p.CompanyCode = 7; p.Sku = "A1"; p.WebProductId = 900; });
            Row<OctopusProduct>(p => { p.Id = 2; p.CompanyCode = 7; p.Sku = "B2"; });
            var svc = new OctopusProductsService();
            Assert.Equal(900, svc.SearchBy(_pm, new OctopusProductSearchDTO { CompanyCode = 7, Sku = "A1" }, _log, N, "").Single().WebProductId);
            // Page size 1 over two products still expects both back.
            Assert.Equal(2, svc.ToEntityListPaged(_pm, _log, new PagedRdbQuery(new RdbQuery(typeof(OctopusProduct))) { PageSize = 1 }, N, "").Count);
            for (long i = 1; i <= 3; i++) Row<OctopusVariant>(v => { v.Id = i; v.CompanyCode = 7; });
            Assert.Equal(3, new OctopusVariantService().ToEntityListPaged(_pm, _log, new PagedRdbQuery(new RdbQuery(typeof(OctopusVariant))) { PageSize = 2 }, N, "").Count);
        }

        [Fact]
        public void StoreSalesReportRowsComeFromTheProcedure()
        {
            // The row put in the data source stands for the procedure's output; the search values
            // are not compared against it.
            Row<procStoreSales>(s => { s.Store = "Main"; s.TotalWithTax = 250; });
            var dto = new procStoreSalesSearchDTO(7, "C", new DateTime(2024, 1, 1), new DateTime(2024, 1, 31));
            Assert.Equal("Main", new procStoreSalesService().SearchBy(_pm, dto, _log, N, "").Single().Store);
        }

        [Fact]
        public void ConnectionProcedureAnswersWhileTheServerIsUp()
        {
            Row<procIsConnected>(c => c.IsConnected = 1);
            var svc = new procIsConnectedService();
            // With the row present and the data source online, the check returns the row's value
            // of 1.
            Assert.Equal(1, svc.CheckConnection(_pm, _log, N, ""));
            _pm.DataSourceOnline = false;
            // Offline, the check is expected to return 0 and not throw.
            Assert.Equal(0, svc.CheckConnection(_pm, _log, N, ""));
        }
    }
}
