/*
 * Checks the entity services' lookups against an in-memory data source held by one
 * PersistenceManager. Each test seeds rows with Row or PassthruRow, then calls a service with the
 * shared log and query strategy N, plus an empty string or a fresh ExCoreInfo. It then asserts
 * which seeded row comes back. Rows are mostly seeded in pairs that differ in one field, so a
 * Single() on the result shows the filter on that field worked. Two tests switch DataSourceOnline
 * off to check what a lookup does offline.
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
using RT2_5.Models.Unmapped;
using Xunit;

namespace EntityServices.Tests
{
    // Entity services ReceivingDetail..Z, proc* and view* (src/Services, second half): one lookup
    // per job through the real service, on rows put into the IdeaBlade stand-in's data source.
    public class ServiceTests2
    {
        /// <summary>
        /// Short alias so every service call below can pass the Normal strategy without spelling it
        /// out.
        /// </summary>
        private const QueryStrategy N = QueryStrategy.Normal;
        /// <summary>
        /// Every service call in the tests writes through this one logger, which points at a folder
        /// under the temp path rather than a location that must already exist.
        /// </summary>
        private readonly LoggingService _log = new LoggingService { LogFolder = Path.Combine(Path.GetTempPath(), "svc2-logs") };
        /// <summary>
        /// xUnit builds a new instance of the test class for each test method. Each test therefore
        /// gets its own manager and starts with an empty data source, and rows seeded in one test
        /// never show up in another.
        /// </summary>
        private readonly PersistenceManager _pm = new PersistenceManager();

        /// <summary>
        /// Seeds one typed row and returns it. The entity is created by the manager, filled in by
        /// the caller's action, then added to the data source so later service queries can find it.
        /// The callers here ignore the returned row.
        /// </summary>
        private T Row<T>(Action<T> set) where T : Entity
        {
            // Going through the manager, not a constructor, gives an entity tied to _pm, which
            // AddToDataSource then accepts.
            var e = _pm.CreateEntity<T>();
            set(e);
            // Fields are set before this call, so the row enters the data source already holding
            // the keys the tests filter on.
            _pm.AddToDataSource(e);
            return e;
        }

        // A row of a passthrough query's result, as the database would send it: one column per
        // value, boxed as the procedure's column type (shape: l long, i int, h short, d decimal,
        // b bit, anything else nullable).
        private void PassthruRow(string typeName, string shape, params (int, object)[] values)
        {
            // The dynamic type is built from the procedure name, so each name maps to its own
            // table in _pm.
            var table = _pm.GetTable(DynamicEntityTypeBuilder.CreateType(typeName, "Default"));
            // Columns are added only from the current count up to the shape's length. A table that
            // already has enough columns is left as is. For shape "ss" on a new table, this adds
            // c0 and c1.
            for (int i = table.Columns.Count; i < shape.Length; i++) table.Columns.Add("c" + i, typeof(object));
            // The new row is cast to Entity so it can be filled and then added like any seeded
            // row.
            var row = (Entity)table.NewRow();
            // Every column first gets its type's zero or DBNull. Columns the caller does not set
            // still hold a value of the right kind, so a reader converting them does not meet a
            // null where a number is expected.
            row.ItemArray = shape.Select(c => c == 'l' ? 0L : c == 'i' ? 0 : c == 'h' ? (short)0 : c == 'd' ? 0m : c == 'b' ? (object)false : DBNull.Value).ToArray();
            // Each pair is a column index and its value, and it overwrites the default put there
            // by the line above. Indexes follow positions in the shape string.
            foreach (var (i, v) in values) row[i] = v;
            _pm.AddToDataSource(row);
        }

        [Fact]
        public void BarcodePassthroughSearchAndSerialNumbers()
        {
            // Serial "SN1" appears under two companies (7 and 8), so the first search shows that
            // the company code narrows the result.
            Row<SerialNumber>(s => { s.CompanyCode = 7; s.SerialNumber = "SN1"; s.TransactionDetailId = 40; s.IsAllocatedLayaway = true; });
            Row<SerialNumber>(s => { s.CompanyCode = 7; s.SerialNumber = "SN2"; s.TransactionDetailId = 43; s.IsAllocatedSalesOrder = true; });
            Row<SerialNumber>(s => { s.CompanyCode = 8; s.SerialNumber = "SN1"; s.TransactionDetailId = 41; });
            var svc = new SerialNumberService();
            // Only company 7's SN1 row, detail 40, matches. Company 8's SN1 with detail 41 is left
            // out.
            Assert.Equal(40, svc.SearchBy(_pm, new SerialNumberSearchDTO { CompanyCode = 7, SerialNumber = "SN1" }, _log, N, "").Single().TransactionDetailId);
            // With no serial number given, the allocation flag alone picks SN2 (detail 43). SN1 in
            // company 7 is flagged for layaway, not sales order.
            Assert.Equal(43, svc.SearchBy(_pm, new SerialNumberSearchDTO { CompanyCode = 7, IsAllocatedSalesOrder = true }, _log, N, "").Single().TransactionDetailId);
            // Of the ids 41 and 42, only 41 exists, so one row comes back, and its company code 8
            // identifies which one.
            Assert.Equal(8, svc.GetByTransactionDetailIdList(_pm, new List<long> { 41, 42 }, _log, N, new ExCoreInfo()).Single().CompanyCode);
            // Checking the shape: positions 2, 3, 5 and 10 are l, s, s and i. So the values 10L,
            // "100", "0123" and 4 each land in a column of matching kind. The other columns keep
            // their defaults.
            PassthruRow("procInvStoreBarcodeDetails", "lllsssddddiddddddiiiiiiiiiillbssddssssslslslsssssssssssssssssbdiittsbbbbdlbbbbbbbbbbbbbibdsslssbbbssbbssbbbbdssdhblbbsdddbsbiissssssssssb",
                (2, 10L), (3, "100"), (5, "0123"), (10, 4));
            // The arguments 7 and 3 have no matching columns set in the seeded row, so only the
            // barcode "0123" lines up with a seeded value.
            var found = new viewInvStoreBarcodeDetailsService().PassthruProc(_pm, 7, 3, "0123", _log, N, new ExCoreInfo()).Single();
            // The expected tuple shows how the columns map to properties: column 2 is read as Id,
            // 3 as Sku, 5 as Barcode and 10 as StoreQuantity.
            Assert.Equal((10L, "100", "0123", 4), (found.Id, found.Sku, found.Barcode, found.StoreQuantity));
        }

        [Fact]
        public void StoreQuantitiesWithOnlyPositiveFillToMinQtyOff()
        {
            // One row has a positive FillToMinQty (3) and one has zero. This is the pair the flag
            // would split.
            Row<viewInvStoreQty>(q => { q.Id = 1; q.CompanyCode = 7; q.FillToMinQty = 3; });
            Row<viewInvStoreQty>(q => { q.Id = 2; q.CompanyCode = 7; q.FillToMinQty = 0; });
            // With OnlyPositiveFillToMinQty set to false, the zero row is expected to stay in, so
            // both rows of company 7 come back.
            var found = new ViewInvStoreQtyService().SearchBy(_pm, new ViewInvStoreQtySearchDTO(7, null) { OnlyPositiveFillToMinQty = false }, _log, N, "");
            Assert.Equal(2, found.Count);
        }

        [Fact]
        public void SaleLinesOfATransactionAndItsReceipt()
        {
            Row<TransactionDetail>(d => { d.Id = 1; d.CompanyCode = 7; d.TransactionId = 40; });
            Row<TransactionDetail>(d => { d.Id = 2; d.CompanyCode = 7; d.TransactionId = 41; });
            // The receipt view rows carry only an Id. The search by TransactionId 41 is expected
            // to match the row whose Id is 41, so the view's Id is what the transaction filter
            // compares.
            Row<viewPrintReceipt>(r => r.Id = 40);
            Row<viewPrintReceipt>(r => r.Id = 41);
            Assert.Equal(1, new TransactionDetailService().SearchBy(_pm, new TransactionDetailSearchDTO { CompanyCode = 7, TransactionId = 40 }, _log, N, "").Single().Id);
            Assert.Equal(41, new viewPrintReceiptService().SearchBy(_pm, new viewPrintReceiptSearchDTO { TransactionId = 41 }, _log, N, "").Single().Id);
        }

        [Fact]
        public void ReceivingsOfAPoAndVendorByName()
        {
            // The two receivings differ only in PO number, so the search on "1235" must pick Id 2.
            Row<Receiving>(r => { r.Id = 1; r.CompanyCode = 7; r.PONum = "1234"; });
            Row<Receiving>(r => { r.Id = 2; r.CompanyCode = 7; r.PONum = "1235"; });
            // Both vendors share the name "Acme" and differ only in Inactive, so the name match
            // keeps both and ExcludeInactive decides.
            Row<Vendor>(v => { v.VendorId = 3; v.CompanyCode = 7; v.Name = "Acme"; v.Inactive = false; });
            Row<Vendor>(v => { v.VendorId = 4; v.CompanyCode = 7; v.Name = "Acme"; v.Inactive = true; });
            // The zeros in the search object are expected not to filter out the company 7
            // receiving, since the PO number alone settles the result.
            Assert.Equal(2, new ReceivingService().SearchBy(_pm, new ReceivingSearchDTO(7, 0, 0, "1235"), _log, N, "").Single().Id);
            // EQ asks for an exact name match. ExcludeInactive drops vendor 4, leaving vendor 3.
            var vendors = new VendorService().SearchBy(_pm, new VendorSearchDTO { CompanyCode = 7, CompanyName = "Acme", CompanyNameOp = EntityQueryOp.EQ, ExcludeInactive = true }, _log, N, "");
            Assert.Equal(3, vendors.Single().VendorId);
        }

        [Fact]
        public void FillRequestSosByCompanyCodeGiveThatCompanysRowsOnly()
        {
            Row<viewFillRequestSo>(f => { f.Id = 1; f.CompanyCode = 7; });
            Row<viewFillRequestSo>(f => { f.Id = 2; f.CompanyCode = 8; });
            // The service lives in the ViewModels namespace, hence the fully qualified name.
            // Company 8 owns only row 2.
            Assert.Equal(2, new EntityServices.ViewModels.viewFillRequestSoService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
        }

        [Fact]
        public void TransferByIdAndRmasPaged()
        {
            Row<Transfer>(t => { t.Id = 1; t.CompanyCode = 7; });
            Row<Transfer>(t => { t.Id = 2; t.CompanyCode = 7; });
            // Two transfers of the same company, so only the Id filter can reduce the result to
            // transfer 2.
            Assert.Equal(2, new TransferService().SearchBy(_pm, new TransferSearchDTO { CompanyCode = 7, Id = 2 }, _log, N, "").Single().Id);
            // The lambda captures the loop variable, but Row runs it at once, so each RMA gets the
            // i of its own pass: 1, 2 and 3.
            for (long i = 1; i <= 3; i++) Row<RMA>(r => { r.Id = i; r.CompanyCode = 7; });
            // The calls are made through the IPersistenceService interface, so the test goes
            // through the members that interface exposes.
            IPersistenceService<RMA> rmas = new RMAService();
            // Three rows with a page size of two are expected to give a count of three, so the
            // paged call is expected to return rows from every page, not just the first two.
            Assert.Equal(3, rmas.ToEntityListPaged(_pm, _log, new PagedRdbQuery(new RdbQuery(typeof(RMA))) { PageSize = 2 }, N, "").Count);
            Assert.Equal(2, rmas.GetById(_pm, 2, _log, N, "").Id);
        }

        [Fact]
        public void ByCompanyCodeGivesThatCompanysRowsOnly()
        {
            // The Id is set equal to the company code, so an Id of 8 in the assertions shows the
            // company 8 row was returned.
            foreach (long c in new long[] { 7, 8 })
            {
                // Row calls the lambda before the loop moves on, so each row gets the c of its own
                // pass.
                Row<Transfer>(t => { t.Id = c; t.CompanyCode = c; });
                Row<TransferDefective>(t => { t.Id = c; t.CompanyCode = c; });
                Row<viewTransactionFullDetail>(v => { v.TransactionId = c; v.CompanyCode = c; });
            }
            // Each service must return the single company 8 row out of the two seeded for its
            // type.
            Assert.Equal(8, new TransferService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
            Assert.Equal(8, new TransferDefectiveService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
            Assert.Equal(8, new viewTransactionFullDetailService().GetByCompanyCode(_pm, 8, _log, N, "").Single().TransactionId);
        }

        [Fact]
        public void PosCatalogBySkusGivesThatCompanysProductOnly()
        {
            // The same Sku "100" under companies 7 and 8 shows that the company argument, not the
            // Sku alone, picks the product.
            Row<viewPOSProductCatalog>(p => { p.ProductId = 1; p.CompanyCode = 7; p.Sku = "100"; });
            Row<viewPOSProductCatalog>(p => { p.ProductId = 2; p.CompanyCode = 8; p.Sku = "100"; });
            Assert.Equal(2, new viewPOSProductCatalogService().GetBySkuList(_pm, 8, new List<string> { "100" }, _log, N, "").Single().ProductId);
        }

        [Fact]
        public void PosCatalogBySkusLeavesTheCallersSkuListWhole()
        {
            Row<viewPOSProductCatalog>(p => { p.ProductId = 1; p.CompanyCode = 7; p.Sku = "100"; });
            // Twenty-five Skus, "100" through "124", of which only "100" has a seeded row.
            var skus = Enumerable.Range(100, 25).Select(s => s.ToString()).ToList();
            Assert.Equal(1, new viewPOSProductCatalogService().GetBySkuList(_pm, 7, skus, _log, N, "").Single().ProductId);
            // The caller's list must still hold all 25 Skus after the call.
            Assert.Equal(25, skus.Count);
            // A list of 120 ids, 1 through 120, where only id 3 has a seeded row in each of the
            // two types.
            var ids = Enumerable.Range(1, 120).Select(i => (long)i).ToList();
            Row<WorkOrderDeposit>(d => d.Id = 3);
            Row<viewWebQtyPushRequest_Shopify>(r => r.Id = 3);
            Assert.Equal(3, new WorkOrderDepositService().GetByIdList(_pm, ids, _log, N, "").Single().Id);
            Assert.Equal(3, new viewWebQtyPushRequest_ShopifyService().GetByIdList(_pm, ids, _log, N, "").Single().Id);
            // As with the Skus, both calls must leave all 120 ids in the caller's list.
            Assert.Equal(120, ids.Count);
        }

        [Fact]
        public void ProductSearchGivesNoMoreThanTheMaximumAsked()
        {
            // The Skus are "101", "102" and "103", all of which begin with the searched text "10".
            for (long id = 1; id <= 3; id++) Row<procSearchProducts>(p => { p.Id = id; p.Sku = "10" + id; });
            // Three rows match, but the maximum of 2 caps the result at two.
            Assert.Equal(2, new procSearchProductsService().SearchBy(_pm, "10", 2, _log, N, "").Count);
        }

        [Fact]
        public void ViewsByCompanyCodeGiveThatCompanysRowsOnly()
        {
            // Each type's key field is set to the company code, so the single row returned for
            // company 8 can be checked by that key, whatever its name.
            foreach (long c in new long[] { 7, 8 })
            {
                Row<viewTimeCard>(v => { v.Id = c; v.CompanyCode = c; });
                // Key fields differ by type: TransactionDetailId, TransferDetailId, WorkstationId,
                // DestinationInvGroup or Id. The assertions read the same field back.
                Row<viewTransactionFillStatus>(v => { v.TransactionDetailId = c; v.CompanyCode = c; });
                Row<viewTransactionShippingDetail>(v => { v.Id = c; v.CompanyCode = c; });
                Row<viewTransferFullDetail>(v => { v.TransferDetailId = c; v.CompanyCode = c; });
                Row<viewWorkstationName>(v => { v.WorkstationId = c; v.CompanyCode = c; });
                Row<viewXOutTender>(v => { v.WorkstationId = c; v.CompanyCode = c; });
                Row<viewXOutTransaction>(v => { v.WorkstationId = c; v.CompanyCode = c; });
                Row<CustomerCompany>(v => { v.Id = c; v.CompanyCode = c; });
                Row<ProductType>(v => { v.Id = c; v.CompanyCode = c; });
                Row<TransferDetail>(v => { v.Id = c; v.CompanyCode = c; });
                Row<viewTransferDefective>(v => { v.DestinationInvGroup = c; v.CompanyCode = c; });
                Row<viewTransactionTender>(v => { v.Id = c; v.CompanyCode = c; });
            }
            Assert.Equal(8, new viewTimeCardService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
            Assert.Equal(8, new viewTransactionFillStatusService().GetByCompanyCode(_pm, 8, _log, N, "").Single().TransactionDetailId);
            Assert.Equal(8, new viewTransactionShippingDetailService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
            Assert.Equal(8, new viewTransferFullDetailService().GetByCompanyCode(_pm, 8, _log, N, "").Single().TransferDetailId);
            Assert.Equal(8, new viewWorkstationNameService().GetByCompanyCode(_pm, 8, _log, N, "").Single().WorkstationId);
            Assert.Equal(8, new viewXOutTenderService().GetByCompanyCode(_pm, 8, _log, N, "").Single().WorkstationId);
            // The service is named viewXOutTransactionsService, with a plural, unlike the view
            // type viewXOutTransaction.
            Assert.Equal(8, new viewXOutTransactionsService().GetByCompanyCode(_pm, 8, _log, N, "").Single().WorkstationId);
            Assert.Equal(8, new CustomerCompanyService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
            Assert.Equal(8, new ProductTypeService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
            Assert.Equal(8, new TransferDetailService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
            Assert.Equal(8, new viewTransferDefectiveService().GetByCompanyCode(_pm, 8, _log, N, "").Single().DestinationInvGroup);
            Assert.Equal(8, new viewTransactionTenderService().GetByCompanyCode(_pm, 8, _log, N, "").Single().Id);
        }

        [Fact]
        public void WorkOrderOfASaleServicedItemAndAppointments()
        {
            // Two work orders differ only in transaction id. The search on transaction 41 should
            // return work order 2.
            Row<WorkOrder>(w => { w.Id = 1; w.CompanyCode = 7; w.TransactionId = 40; });
            Row<WorkOrder>(w => { w.Id = 2; w.CompanyCode = 7; w.TransactionId = 41; });
            Row<ServicedItem>(s => { s.Id = 5; s.CompanyCode = 7; s.IdNumber = "VIN9"; });
            // Appointments of employees 3 and 4. The employee filter should return appointment 7.
            Row<RtScheduleAppt>(a => { a.Id = 6; a.CompanyCode = 7; a.EmployeeId = 3; });
            Row<RtScheduleAppt>(a => { a.Id = 7; a.CompanyCode = 7; a.EmployeeId = 4; });
            Assert.Equal(2, new WorkOrderService().SearchBy(_pm, new WorkOrderSearchDTO { CompanyCode = 7, TransactionId = 41 }, _log, N, "").Single().Id);
            Assert.Equal(5, new ServicedItemService().SearchBy(_pm, new ServicedItemSearchDTO { CompanyCode = 7, IdNumber = "VIN9" }, _log, N, "").Single().Id);
            Assert.Equal(7, new RtScheduleApptService().SearchBy(_pm, new RtScheduleApptSearchDTO { CompanyCode = 7, EmployeeId = 4 }, _log, N, "").Single().Id);
        }

        [Fact]
        public void TillAdjustsOfAWorkstationAndXOutTendersInADay()
        {
            // Till adjusts on workstations 3 and 4. The employee id shows which one the
            // workstation filter returned.
            Row<TillAdjust>(t => { t.CompanyCode = 7; t.WorkstationId = 3; t.EmployeeId = 1; });
            Row<TillAdjust>(t => { t.CompanyCode = 7; t.WorkstationId = 4; t.EmployeeId = 2; });
            // Two tenders at 10:00 on consecutive days, on different workstations, so the returned
            // workstation shows which day matched.
            Row<viewXOutTender>(t => { t.CompanyCode = 7; t.TenderTimeStamp = new DateTime(2026, 3, 1, 10, 0, 0); t.WorkstationId = 3; });
            Row<viewXOutTender>(t => { t.CompanyCode = 7; t.TenderTimeStamp = new DateTime(2026, 3, 2, 10, 0, 0); t.WorkstationId = 4; });
            Assert.Equal(1, new TillAdjustService().SearchBy(_pm, new TillAdjustSearchDTO { CompanyCode = 7, WorkstationId = 3 }, _log, N, "").Single().EmployeeId);
            // The range runs from the second day's midnight to the third's, so only the second
            // day's tender, on workstation 4, falls inside.
            var day = new viewXOutTenderSearchDTO { CompanyCode = 7, StartDate = new DateTime(2026, 3, 2), EndDate = new DateTime(2026, 3, 3) };
            Assert.Equal(4, new viewXOutTenderService().SearchBy(_pm, day, _log, N, "").Single().WorkstationId);
        }

        [Fact]
        public void XOutTendersOfADayGivenAsText()
        {
            // Both tenders share workstation 3 and status "C", so only the date range can tell
            // them apart.
            Row<viewXOutTender>(t => { t.CompanyCode = 7; t.TenderTimeStamp = new DateTime(2026, 3, 1, 10, 0, 0); t.WorkstationId = 3; t.TransactionStatus = "C"; });
            Row<viewXOutTender>(t => { t.CompanyCode = 7; t.TenderTimeStamp = new DateTime(2026, 3, 2, 10, 0, 0); t.WorkstationId = 3; t.TransactionStatus = "C"; });
            // The range is given as "yyyy-MM-dd HH:mm:ss" text ending at 23:59:59, so the tender
            // at 10:00 the next day falls outside it.
            var found = new viewXOutTenderService().GetByDateRangeFilterByWorkstationAndStatus(_pm, "2026-03-01 00:00:00", "2026-03-01 23:59:59", new List<long> { 3 }, new List<string> { "C" }, _log, N, "");
            Assert.Equal(new DateTime(2026, 3, 1, 10, 0, 0), found.Single().TenderTimeStamp);
        }

        [Fact]
        public void SecurityGroupsTimecardsOfAStoreAndCommissionsOfASale()
        {
            // Timecards at stores 4 and 5. The search object's second argument, 5, should select
            // timecard 4.
            Row<Timecard>(t => { t.Id = 3; t.CompanyCode = 7; t.InvGroupId = 4; });
            Row<Timecard>(t => { t.Id = 4; t.CompanyCode = 7; t.InvGroupId = 5; });
            Row<SecurityGroup>(g => { g.Id = 1; g.CompanyCode = 7; });
            Row<SecurityGroup>(g => { g.Id = 2; g.CompanyCode = 8; });
            Row<TransactionDetail>(d => { d.Id = 1; d.TransactionId = 40; });
            Row<TransactionDetail>(d => { d.Id = 2; d.TransactionId = 41; });
            Row<TransactionCommission>(c => { c.Id = 5; c.TransactionDetailId = 1; });
            Row<TransactionCommission>(c => { c.Id = 6; c.TransactionDetailId = 2; });
            Assert.Equal(1, new SecurityGroupService().GetByCompanyCode(_pm, 7, _log, N, "").Single().Id);
            Assert.Equal(4, new TimecardService().SearchBy(_pm, new TimecardSearchDTO(7, 5), _log, N, "").Single().Id);
            using (var commissions = new TransactionCommissionService())
                Assert.Equal(6, commissions.GetByTransactionId(_pm, 41, _log, N, new ExCoreInfo()).Single().Id);
        }

        [Fact]
        public void WorkstationsOfAStoreSpeedMenusAndNotifications()
        {
            // Workstations of stores 3 and 4. GetByInvGroupId(4) should return workstation 2.
            Row<Workstation>(w => { w.WorkstationId = 1; w.CompanyCode = 7; w.InvGroupId = 3; });
            Row<Workstation>(w => { w.WorkstationId = 2; w.CompanyCode = 7; w.InvGroupId = 4; });
            Row<SpeedMenu>(m => { m.Id = 5; m.CompanyCode = 7; });
            // The notification row has no fields set, so the search values are expected not to
            // filter it out.
            Row<procCheckNewNotifications>(n => { });
            Assert.Equal(2, new WorkstationService().GetByInvGroupId(_pm, 4, _log, N, "").Single().WorkstationId);
            Assert.Equal(5, new SpeedMenuService().GetByCompanyCode(_pm, 7, _log, N, "").Single().Id);
            Assert.Single(new procCheckNewNotificationsService().SearchBy(_pm, new procCheckNewNotificationsSearchDTO { UserId = 1, InvGroupId = 3, WorkstationId = 1 }, _log, N, ""));
        }

        [Fact]
        public void QuickBooksTendersInADateRange()
        {
            // Tenders on the first and fifth day of the month. A range from the fourth to the
            // sixth takes in only the fifth, Id 2.
            Row<viewQuickBooksTender>(t => { t.Id = 1; t.CompanyCode = 7; t.TenderTimeStamp = new DateTime(2026, 3, 1); });
            Row<viewQuickBooksTender>(t => { t.Id = 2; t.CompanyCode = 7; t.TenderTimeStamp = new DateTime(2026, 3, 5); });
            var found = new viewQuickBooksTenderService().SearchBy(_pm, new viewQuickBooksTenderSearchDTO(7) { DateRangeStart = new DateTime(2026, 3, 4), DateRangeEnd = new DateTime(2026, 3, 6) }, _log, N, "");
            Assert.Equal(2, found.Single().Id);
        }

        [Fact]
        public void QuickBooksSalesOrderAndVoidOfACustomer()
        {
            // Both rows belong to customer 5, and GetById(5) is expected to match on that customer
            // id.
            Row<viewQuickBooksCustomerArSalesOrder>(s => { s.CompanyCode = 7; s.CustomerId = 5; s.TransactionNumber = "SO5"; });
            Row<viewQuickBooksCustomerArVoids>(v => { v.CompanyCode = 7; v.CustomerId = 5; v.TransactionNumber = "V5"; });
            // The null-conditional makes a missing row fail the assertion as a null value instead
            // of throwing.
            Assert.Equal("SO5", new viewQuickBooksCustomerArSalesOrderService().GetById(_pm, 5, _log, N, "")?.TransactionNumber);
            Assert.Equal("V5", new viewQuickBooksCustomerArVoidsService().GetById(_pm, 5, _log, N, "")?.TransactionNumber);
        }

        [Fact]
        public void OpenWebQtyPushRequestsSelectedWebStoreAndShopifyOrderById()
        {
            // Two providers of one company, of which only the first is marked Selected. The third
            // assertion checks its name.
            Row<WebStoreProvider>(w => { w.Id = 1; w.CompanyCode = 7; w.Name = "Shopify"; w.Selected = true; });
            Row<WebStoreProvider>(w => { w.Id = 2; w.CompanyCode = 7; w.Name = "Api2Cart"; w.Selected = false; });
            // Two requests for product 10 that differ only in IsProcessed. Searching for
            // unprocessed ones should return request 1.
            Row<WebQtyPushRequest>(r => { r.Id = 1; r.CompanyCode = 7; r.ProductId = 10; r.IsProcessed = false; });
            Row<WebQtyPushRequest>(r => { r.Id = 2; r.CompanyCode = 7; r.ProductId = 10; r.IsProcessed = true; });
            Row<ShopifyOrder>(o => o.RTPKId = 9);
            Assert.Equal(1, new WebQtyPushRequestService().SearchBy(_pm, new WebQtyPushRequestSearchDTO { CompanyCode = 7, ProductId = 10, IsProcessed = false }, _log, N, "").Single().Id);
            // GetById looks the order up by RTPKId, here 9.
            Assert.Equal(9, new ShopifyOrderService().GetById(_pm, 9, _log, N, "").RTPKId);
            Assert.Equal("Shopify", new WebStoreProviderService().SearchBy(_pm, new WebStoreProviderSearchDTO(7) { Selected = true }, _log, N, "").Single().Name);
        }

        [Fact]
        public void NextTransactionNumberAndShift4InvoiceNumber()
        {
            // Each procedure row holds a fixed number for the service to read back: 1001 and 77.
            Row<procNextTransactionNumberGetAndIncrement>(n => n.NextTransactionNumber = 1001);
            Row<procGetShift4InvoiceNumAndIncrement>(n => n.NextInvoiceNumber = 77);
            var next = new procNextTransactionNumberGetAndIncrementService();
            Assert.Equal(1001, next.SearchBy(_pm, new procNextTransactionNumberGetSearchDTO(3), _log, N, "").Single().NextTransactionNumber);
            Assert.Equal(77, new procGetShift4InvoiceNumAndIncrementService().SearchBy(_pm, new procGetShift4InvoiceNumSearchDTO(7), _log, N, "").Single().NextInvoiceNumber);
            // With the data source offline, the same search is expected to return an empty result
            // rather than throw.
            _pm.DataSourceOnline = false;
            Assert.Empty(next.SearchBy(_pm, new procNextTransactionNumberGetSearchDTO(3), _log, N, ""));
        }

        [Fact]
        public void NextNumberProceduresAnswerTheNumberTheyHold()
        {
            // One row per procedure, each holding its own number (11 to 15), so a mixed-up service
            // would return the wrong one.
            Row<procNextRMASequence>(n => n.NextRMASequence = 11);
            Row<procNextWorkOrderSequence>(n => n.NextWorkOrderSequence = 12);
            Row<procNextTransferDefectiveSequence>(n => n.NextTransferDefectiveSequence = 13);
            Row<procNextTransactionNumberGet>(n => n.NextTransactionNumber = 14);
            Row<procGetFactor4RequestIdAndIncrement>(n => n.NextRequestId = 15);
            Assert.Equal(11, new procNextRMASequenceService().SearchBy(_pm, new procNextRMASequenceSearchDTO { WorkstationId = 3 }, _log, N, "").Single().NextRMASequence);
            Assert.Equal(12, new procNextWorkOrderSequenceService().SearchBy(_pm, new procNextWorkOrderSequenceSearchDTO { InvGroupId = 3 }, _log, N, "").Single().NextWorkOrderSequence);
            Assert.Equal(13, new procNextTransferDefectiveSequenceService().SearchBy(_pm, new procNextTransferDefectiveSequenceSearchDTO { WorkstationId = 3 }, _log, N, "").Single().NextTransferDefectiveSequence);
            Assert.Equal(14, new procNextTransactionNumberGetService().SearchBy(_pm, new procNextTransactionNumberGetSearchDTO(3), _log, N, "").Single().NextTransactionNumber);
            // This service takes no search object, only the manager, the log, the strategy and an
            // ExCoreInfo.
            Assert.Equal(15, new procGetFactor4RequestIdAndIncrementService().SearchBy(_pm, _log, N, new ExCoreInfo()).Single().NextRequestId);
        }

        [Fact]
        public void StoreSalesReportAndSalesArchiveDateRange()
        {
            // Shape "ss" gives two columns that hold the earliest and latest transaction dates.
            // Column 0 becomes the range start and column 1 the end.
            PassthruRow("SalesArchive_GetMinMaxTransactionDate", "ss", (0, new DateTime(2019, 1, 2)), (1, new DateTime(2021, 5, 6)));
            var range = new SalesArchiveService().GetMaxDateRange(_pm, _log, N, new ExCoreInfo());
            Assert.Equal((new DateTime(2019, 1, 2), new DateTime(2021, 5, 6)), (range.TransactionDate_Start, range.TransactionDate_End));
            // The procedure row is seeded with only Store and TotalWithTax. The search object's
            // values are expected not to filter it out.
            Row<procStoreSales>(s => { s.Store = "Main"; s.TotalWithTax = 120; });
            var dto = new procStoreSalesSearchDTO(7, "C", new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
            Assert.Equal(120, new procStoreSalesService().SearchBy(_pm, dto, _log, N, "").Single(s => s.Store == "Main").TotalWithTax);
        }

        [Fact]
        public void StoreSalesDashboardsKeepTheCents()
        {
            // The amounts add up to the cent: 200.40 + 16.03 = 216.43. Any rounding in the view
            // models would show in the assertions.
            Row<procStoreSales>(s => { s.Store = "Main"; s.TotalLineItemsPrice = 200.40m; s.TotalTaxes = 16.03m; s.TotalWithTax = 216.43m; });
            Row<procStoreSalesByHour>(s => { s.Store = "Main"; s.Sales = 216.43m; s.SaleYear = 2026; s.SaleMonth = 3; s.SaleDay = 1; s.SaleHour = 10; });
            Row<procStoreTopProductSales>(s => { s.Store = "Main"; s.Sku = "100"; s.TotalLineItemPrice = 129.95m; });
            var (start, end) = (new DateTime(2026, 3, 1), new DateTime(2026, 3, 2));
            // The view model is expected to read SalesBeforeTax from TotalLineItemsPrice, along
            // with TotalTaxes and SalesWithTax, keeping all decimal places.
            var sales = new ViewModels.StoreSalesViewModel(new procStoreSalesService().SearchBy(_pm, new procStoreSalesSearchDTO(7, "C", start, end), _log, N, "").Single());
            Assert.Equal((200.40m, 16.03m, 216.43m), (sales.SalesBeforeTax, sales.TotalTaxes, sales.SalesWithTax));
            // The hourly view model is built with 3 and the hour row, and its Sales must still
            // read 216.43.
            Assert.Equal(216.43m, new ViewModels.StoreSalesByHourViewModel(3, new procStoreSalesByHourService().SearchBy(_pm, new procStoreSalesByHourSearchDTO(7, 3, "C", start, end), _log, N, "").Single()).Sales);
            Assert.Equal(129.95m, new ViewModels.StoreTopProductSalesViewModel(new procStoreTopProductSalesService().SearchBy(_pm, new procStoreTopProductSalesSearchDTO(7, 3, "C", start, end, 10), _log, N, "").Single()).Sales);
        }

        [Fact]
        public void DepartmentTransactionsOfOneDepartment()
        {
            // Two departments of one company, so only the department filter can keep "Shoes"
            // alone.
            Row<viewDepartmentTransaction>(d => { d.CompanyCode = 7; d.Department = "Shoes"; });
            Row<viewDepartmentTransaction>(d => { d.CompanyCode = 7; d.Department = "Toys"; });
            var dto = new viewDepartmentTransactionSearchDTO { CompanyCode = 7, Department = "Shoes" };
            Assert.Equal("Shoes", new viewDepartmentTransactionService().SearchBy(_pm, dto, _log, N, "").Single().Department);
        }

        [Fact]
        public void RepairProceduresAnswerWithTheirRows()
        {
            Row<procOnOrderQtyFix>(f => { });
            Row<procDupTransactionNumFix>(f => { });
            // RunFix takes no search object and should return the one seeded row.
            Assert.Single(new procOnOrderQtyFixService().RunFix(_pm, _log, N, ""));
            Assert.Single(new procDupTransactionNumFixService().SearchBy(_pm, new procDupTransactionNumFixSearchDTO { CompanyCode = 7 }, _log, N, ""));
            // Given a search object of another type, the duplicate-number fix is expected to
            // return nothing, even though a row exists.
            Assert.Empty(new procDupTransactionNumFixService().SearchBy(_pm, new SerialNumberSearchDTO(), _log, N, ""));
        }

        [Fact]
        public void ServerConnectionCheckReadsTheCompanyCode()
        {
            // The one row holds company code 7, which GetCompanyCode should return.
            Row<viewCheckServerConnection>(c => c.CompanyCode = 7);
            var svc = new viewCheckServerConnectionService();
            Assert.Equal(7, svc.GetCompanyCode(_pm));
            // Unlike the next-number search above, this call is expected to throw
            // PersistenceServerException once the data source is offline.
            _pm.DataSourceOnline = false;
            Assert.Throws<PersistenceServerException>(() => svc.GetCompanyCode(_pm));
        }

        [Fact]
        public void DocTrailerTemplatesOfTheStoreGivenToTheSearchObject()
        {
            // Templates of stores 3 and 4 in one company. The search object built from (7, 4)
            // should return template 2.
            Row<DocTrailerTemplate>(t => { t.Id = 1; t.CompanyCode = 7; t.InvGroupId = 3; });
            Row<DocTrailerTemplate>(t => { t.Id = 2; t.CompanyCode = 7; t.InvGroupId = 4; });
            Assert.Equal(2, new DocTrailerTemplateService().SearchBy(_pm, new DocTrailerTemplateSearchDTO(7, 4), _log, N, "").Single().Id);
        }

        [Fact]
        public void CustomerByStoreByIdGivesThatCustomer()
        {
            Row<viewCustomerByStore>(c => { c.CompanyCode = 7; c.CustomerCode = 11; });
            Row<viewCustomerByStore>(c => { c.CompanyCode = 7; c.CustomerCode = 12; });
            // GetById(12) is expected to match on CustomerCode, giving the second row.
            Assert.Equal(12, new viewCustomerByStoreService().GetById(_pm, 12, _log, N, "").CustomerCode);
        }

        [Fact]
        public void ProductBasicsBySkusGiveThatCompanysProductOnlyAndByIdsThoseIds()
        {
            // The same Sku in companies 7 and 8 checks the company filter of GetBySkuList. The id
            // list in the search then picks product 1 alone.
            Row<viewProductBasic>(p => { p.Id = 1; p.CompanyCode = 7; p.Sku = "100"; });
            Row<viewProductBasic>(p => { p.Id = 2; p.CompanyCode = 8; p.Sku = "100"; });
            var svc = new viewProductBasicService();
            Assert.Equal(2, svc.GetBySkuList(_pm, 8, new List<string> { "100" }, _log, N, "").Single().Id);
            Assert.Equal(1, svc.SearchBy(_pm, new viewProductBasicSearchDTO { ProductIds = new List<long> { 1 } }, _log, N, "").Single().Id);
        }

        [Fact]
        public void SearchObjectsNarrowTheirViewToWhatTheyHold()
        {
            // Row 1 has QtyTypeId 5 and row 2 has ReasonId 5. Asking for ReasonId 5 must return
            // row 2, which shows the filter is on ReasonId and not on QtyTypeId.
            Row<viewInvStoreQtyAudits>(a => { a.Id = 1; a.CompanyCode = 7; a.QtyTypeId = 5; a.ReasonId = 2; });
            Row<viewInvStoreQtyAudits>(a => { a.Id = 2; a.CompanyCode = 7; a.QtyTypeId = 2; a.ReasonId = 5; });
            foreach (long c in new long[] { 3, 4 })
            {
                Row<viewPOSTransactionList>(t => { t.TransactionDetailId = c; t.InvGroupId = c; });
                // Location ids become 603 and 604. The searches below pass them as the text "604",
                // so they are expected to match the number 604.
                Row<viewShopifyVariantQuantities>(q => { q.RTShopifyVariantId = c; q.ShopifyLocationId = 600 + c; });
                Row<viewWorkstationLastCashCount>(w => { w.WorkstationId = c; w.CompanyCode = c; });
                Row<viewCustomerFullNames>(n => { n.CustomerCode = c; n.CompanyCode = c; });
                // Store names "Store3" and "Store4" come from the loop value, and the search
                // object built from "Store4" should pick row 4.
                Row<viewInTransitQty>(q => { q.InvStoreQtyId = c; q.StoreName = "Store" + c; });
                // Sku and extended Sku are built together ("104" and "104-A"), and the search on
                // both should return the "104" row.
                Row<viewProductMinMax>(m => { m.Sku = "10" + c; m.SkuExtended = "10" + c + "-A"; });
                // Product ids become 53 and 54, so the search on 54 should return row 4.
                Row<viewProductSalesLookup>(s => { s.Id = c; s.ProductId = 50 + c; });
                // Store ids become 23 and 24, so searching store 24 returns product 4.
                Row<viewProductCatalogSearch>(p => { p.ProductId = c; p.InvGroupId = 20 + c; });
                Row<ShopifyOrder>(o => { o.RTPKId = c; o.ShopifyLocationId = 600 + c; });
            }
            Assert.Equal(2, new ViewInvStoreQtyAuditService().SearchBy(_pm, new viewInvStoreQtyAuditSearchDTO(7) { ReasonId = 5 }, _log, N, "").Single().Id);
            Assert.Equal(4, new viewPOSTransactionListService().SearchBy(_pm, new viewPOSTransactionListSearchDTO { InvGroupId = 4 }, _log, N, "").Single().TransactionDetailId);
            Assert.Equal(4, new viewShopifyVariantQuantitiesService().SearchBy(_pm, new viewShopifyVariantQuantitiesSearchDTO { LocationId = "604" }, _log, N, "").Single().RTShopifyVariantId);
            Assert.Equal(4, new viewWorkstationLastCashCountService().SearchBy(_pm, new viewWorkstationLastCashCountSearchDTO(4), _log, N, "").Single().WorkstationId);
            Assert.Equal(4, new viewCustomerFullNameService().SearchBy(_pm, new viewCustomerFullNameSearchDTO { CompanyCode = 4 }, _log, N, "").Single().CustomerCode);
            Assert.Equal(4, new viewinTransitQtyService().SearchBy(_pm, new viewInTransitQtySearchDTO("Store4"), _log, N, "").Single().InvStoreQtyId);
            Assert.Equal("104", new viewProductMinMaxService().SearchBy(_pm, new viewProductMinMaxSearchDTO { Sku = "104", SkuExtended = "104-A" }, _log, N, "").Single().Sku);
            Assert.Equal(4, new viewProductSalesLookupService().SearchBy(_pm, new viewProductSalesLookupSearchDTO { ProductId = 54 }, _log, N, "").Single().Id);
            Assert.Equal(4, new viewProductCatalogSearchService().SearchBy(_pm, new viewProductCatalogSearchSearchDTO { InvGroupId = 24 }, _log, N, "").Single().ProductId);
            // As with the variant quantities, the location text "604" should match order 4, whose
            // location is 604.
            Assert.Equal(4, new ShopifyOrderService().SearchBy(_pm, new ShopifyOrderSearchDTO { LocationId = "604" }, _log, N, "").Single().RTPKId);
        }
    }
}
