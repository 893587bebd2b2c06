/*
 * Tests static helpers against rows a test first places in the data source: SKU and transfer-run
 * numbering, default department and gift-card rows, store quantities and audits,
 * allocated-quantity updates, the web quantity push queue, price level formulas and store price
 * migration. xUnit builds a new class instance for each test, so each test gets its own
 * PersistenceManager and its own log folder. Allocation updates are applied after SendUpdates
 * returns, so those tests poll the rows for up to five seconds before asserting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Unmapped;
using Xunit;

namespace EntityServices.Tests
{
    // Utilities (EntityTools, TechnicianFunctions, InvStoreQtyUtil,
    // WebQtyPushUtility, procStorePriceMigrateUtil), run on rows put into the IdeaBlade stand-in's data source.
    public class EntityToolsTests
    {
        /// <summary>
        /// Short alias for the query strategy passed to most helper calls, which keeps the long
        /// argument lists readable.
        /// </summary>
        private const QueryStrategy N = QueryStrategy.Normal;
        /// <summary>
        /// A fresh GUID folder per instance gives each test its own log file, so the push-queue
        /// test counts only its own lines.
        /// </summary>
        private readonly LoggingService _log = new LoggingService { LogFolder = Path.Combine(Path.GetTempPath(), "tools-logs", Guid.NewGuid().ToString("N")) };
        private readonly PersistenceManager _pm = new PersistenceManager();
        /// <summary>
        /// Company 7 matches the company code the tests pass to the helpers and set on their rows.
        /// </summary>
        private readonly ExCoreInfo _info = new ExCoreInfo { CompanyCode = 7, LoggingLevel = "INFO" };

        /// <summary>
        /// Creates a T through the manager and lets the caller fill its columns. It then adds the
        /// entity to the data source so that queries going past the cache find it. The same
        /// instance is returned, so a test can watch it change later.
        /// </summary>
        private T Row<T>(Action<T> set) where T : Entity
        {
            var e = _pm.CreateEntity<T>();
            set(e);
            _pm.AddToDataSource(e);
            return e;
        }

        [Fact]
        public void NextSkuSkipsTakenCodesAndNextTransferRunReadsTheSequence()
        {
            // With 5000 proposed and both 5000 and 5001 already listed, the helper steps past the
            // two taken codes and answers 5002.
            Row<procGetNextSku>(p => p.NextSku = 5000);
            Row<viewSkuList>(v => { v.Sku = "5000"; v.SkuAsNumeric = 5000; });
            Row<viewSkuList>(v => { v.Sku = "5001"; v.SkuAsNumeric = 5001; });
            Assert.Equal("5002", EntityTools.GetNextAvailableSkuWithRetry(_pm, 7, N, true, _log, _info));

            // The pass-through script answers one row whose first column is the next run number.
            var table = _pm.GetTable(EntityTools.CreateType(typeof(int), "CompanyWideSequenceNumType"));
            // The table comes from a type built at run time, so its column is added by hand; the
            // stored long 1500 is expected back as the int run number.
            table.Columns.Add("NextId", typeof(long));
            var row = (Entity)table.NewRow();
            row["NextId"] = 1500L;
            _pm.AddToDataSource(row);
            Assert.Equal(1500, EntityTools.GetNextTransferRun(_pm, N, _info));
        }

        [Fact]
        public void DefaultDepartmentIsCreatedOnceThenFound()
        {
            // No department exists yet for company 7, so one is created; its Unchanged state shows
            // it was saved rather than left pending.
            var created = TechnicianFunctions.ConfirmDefaultDepartment(_pm, 7, N, _log, _info);
            Assert.Equal("DEFAULT", created.Description);
            Assert.Equal(System.Data.DataRowState.Unchanged, created.RowState);
            // The second call finds the saved row and returns that same instance instead of adding
            // another, as the single-row check confirms.
            Assert.Same(created, TechnicianFunctions.ConfirmDefaultDepartment(_pm, 7, N, _log, _info));
            Assert.Single(_pm.GetEntities<Department>(N));
        }

        [Fact]
        public void GiftCardProductOfASecondCompanyIsItsOwn()
        {
            // One status per company; company 8's status has Id 2, which the new card product is
            // expected to take.
            Row<ProductStatus>(s => { s.Id = 1; s.CompanyCode = 7; });
            Row<ProductStatus>(s => { s.Id = 2; s.CompanyCode = 8; });
            Row<Product>(p => { p.Id = 1; p.CompanyCode = 7; p.Sku = "GIFTCARD"; p.IsGiftCard = true; });
            // Company 7 already has a GIFTCARD product, but the call for company 8 still creates
            // one of its own.
            TechnicianFunctions.ConfirmDefaultGiftCardProduct(_pm, 8, 1, N, _log, _info);
            var card = Assert.Single(_pm.GetEntities<Product>(N), p => p.CompanyCode == 8);
            Assert.Equal(("GIFTCARD", 2L), (card.Sku, card.ProductStatusId));
        }

        [Fact]
        public void StoreQuantityRecordAuditAndAllocationRpc()
        {
            // A new store quantity starts at zero on hand, with min 1 and max 5 taken from the
            // last two numbers.
            var qty = InvStoreQtyUtil.CreateStoreQuantity(_pm, 7, 3, 10, "100-RED", 1, 5, _log, _info);
            Assert.Equal((0, 1, 5), (qty.StoreQuantity, qty.Min, qty.Max));
            var audit = EntityTools.CreateQuantityAuditRecord(_pm, 7, 3, qty.Id, 10, 2, 9, null, 4, 0, true, 1, 0, "RCV", 2m, 5m, _log, "");
            Assert.Equal((qty.Id, 4, 2L), (audit.InvStoreQtyId, audit.QuantityChanged, audit.WorkstationId));

            // The loop below polls the row every 20 ms for up to five seconds; the assert after it
            // reports the last value if the change never arrived.
            procUpdateAllocatedForSalesService.SendUpdates(_pm, 7, new List<UpdateAllocatedForSalesViewModel> { new UpdateAllocatedForSalesViewModel { InvStoreQtyId = qty.Id, QuantityChange = 2, ActionType = 0 } }, _log, _info);
            var sw = Stopwatch.StartNew();
            while (qty.AllocatedSalesOrderQty != 2 && sw.ElapsedMilliseconds < 5000) Thread.Sleep(20);
            Assert.Equal(2, qty.AllocatedSalesOrderQty);
        }

        [Fact]
        public void ManyDecimalAllocationChangesLandExactly()
        {
            // Ten screens each send 130 changes at once (as 100 and 30: twenty concurrent server calls),
            // each quantity as "2.0000"; every change lands.
            var a = Row<InvStoreQty>(q => { q.Id = 1; q.CompanyCode = 7; });
            var b = Row<InvStoreQty>(q => { q.Id = 2; q.CompanyCode = 7; });
            // Ids alternate 1, 2, so each row gets 65 of the 130 changes. 65 × 2.0000 = 130 per
            // screen, and ten screens give 1300 on each row.
            var changes = Enumerable.Range(0, 130).Select(i => new UpdateAllocatedForSalesViewModel { InvStoreQtyId = 1 + i % 2, QuantityChange = 2.0000m, ActionType = 0 }).ToList();
            for (int screen = 0; screen < 10; screen++) procUpdateAllocatedForSalesService.SendUpdates(_pm, 7, changes, _log, _info);
            var sw = Stopwatch.StartNew();
            while ((a.AllocatedSalesOrderQty, b.AllocatedSalesOrderQty) != (1300, 1300) && sw.ElapsedMilliseconds < 5000) Thread.Sleep(20);
            Assert.Equal((1300, 1300), (a.AllocatedSalesOrderQty, b.AllocatedSalesOrderQty));
        }

        [Fact]
        public void QueuedIdsGoToTheServerOnceThenTheQueueIsEmpty()
        {
            // With the server unreachable, each batch sent is logged as "not connected".
            _pm.DataSourceOnline = false;
            // Instance is shared by the whole process, so its queue and group id outlive this
            // test; the assembly runs its tests one at a time.
            var push = WebQtyPushUtility.Instance;
            push.SetInvGroupId(3);
            push.AddRequest(11);
            push.AddRequest(12);
            push.ProcessAll(_pm, _log, _info);
            // The second pass finds the queue emptied by the first, so "not connected" is logged
            // once, not twice.
            push.ProcessAll(_pm, _log, _info);
            Assert.Single(File.ReadAllLines(_log.LogFilePath), l => l.Contains("Persistence Manager is not connected!"));
        }

        [Fact]
        public void DefaultPriceLevelFormulaAndStorePriceMigration()
        {
            // No formula exists yet for price level 2, so one is created with no product id; the
            // next call returns that same instance.
            var formula = EntityTools.GetDefaultPriceLevelFormula(_pm, 7, 2, N, _log, _info);
            Assert.Equal((2, (long?)null), (formula.PriceLevel, formula.ProductId));
            Assert.Same(formula, EntityTools.GetDefaultPriceLevelFormula(_pm, 7, 2, N, _log, _info));

            // With no count row in the data source the call answers false; once a count of 3 and a
            // process result exist, it answers true.
            Assert.False(procStorePriceMigrateUtil.MigrateStorePrices(_pm, 50, _log, N, _info));
            Row<procStorePriceMigrateCount>(c => c.UnmigratedCount = 3);
            Row<procStorePriceMigrateProcess>(p => { p.CountCreate = 2; p.CountUpdate = 1; });
            Assert.True(procStorePriceMigrateUtil.MigrateStorePrices(_pm, 50, _log, N, _info));
        }

        [Fact]
        public void StoredFormulaRecalculatesWithItsPercent()
        {
            Row<PriceLevelFormula>(f => { f.Id = 1; f.CompanyCode = 7; f.PriceLevel = 2; f.ProductId = 10; f.BaseFieldEnum = (int)Enums.BaseFieldEnum.CatalogPrice;
                f.OperatorEnum = (int)Enums.OperatorEnum.Add; f.PercentModifier = 0.25m; f.Round = true; f.RoundToNearest = 0.99m; });
            // The expected 100.99 is 80.50 plus 25% (100.625), rounded up to the next .99 ending.
            var formula = new ViewModels.PriceLevelFormulaViewModel(EntityTools.GetProductPriceLevelFormula(_pm, 7, 2, 10, N, _log, _info), 10, 50m, 80.50m);
            formula.Recalculate();
            Assert.Equal(100.99m, formula.Result);
        }

        // A price goes up to the next cents ending; a price already on its ending stays as it is.
        [Fact]
        public void PriceRoundsUpToItsEndingAndKeepsAnExactOne()
        {
            // The formula is never added to the data source; the rounding helper reads its
            // RoundToNearest value.
            var formula = _pm.CreateEntity<GetPriceLevelFormula>();
            formula.RoundToNearest = 0.99m;
            // 12.00 is not on a .99 ending, so it rises to 12.99 just as 12.30 does.
            Assert.Equal((12.99m, 12.99m, 12.99m), (EntityTools.GetPriceLevelValueRounded(formula, 12.30m), EntityTools.GetPriceLevelValueRounded(formula, 12.00m), EntityTools.GetPriceLevelValueRounded(formula, 12.99m)));
            formula.RoundToNearest = 0.50m;
            Assert.Equal((8.50m, 7.50m), (EntityTools.GetPriceLevelValueRounded(formula, 7.75m), EntityTools.GetPriceLevelValueRounded(formula, 7.50m)));
        }
    }
}
