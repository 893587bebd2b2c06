/*
 * Tests the persistence layer under the entity services: department searches with combined
 * clauses, paged queries, stored procedure rows and the connection check. It also covers save
 * failures and their cleanup, transaction and promotion lookups, and rollback of a failed order
 * import. Each test builds its own PersistenceManager, mostly through Departments, which seeds
 * four company 7 departments (one inactive) and one company 8 department. Edits made after seeding
 * stay pending until a save, and the cleanup tests inspect the lines a TestLogger collects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Services;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using Xunit;

namespace EntityServices.Tests
{
    // The IdeaBlade stand-in under the services: searches, paging, stored procedures, saving and
    // the connection check, on rows a test puts into the data source.
    public class PersistenceTests
    {

        /// <summary>
        /// Collects logged lines in memory; the cleanup test looks for one starting with "EXC ".
        /// </summary>
        private readonly TestLogger _log = new TestLogger();

        /// <summary>
        /// Builds one department with the given company, code, name and inactive flag, and puts it
        /// straight into the data source as if already saved.
        /// </summary>
        private static Department Dept(PersistenceManager pm, long company, long code, string name, bool inactive)
        {
            var d = pm.CreateEntity<Department>();
            d.CompanyCode = company; d.DepartmentCode = code; d.Description = name; d.Inactive = inactive;
            pm.AddToDataSource(d);
            return d;
        }

        /// <summary>
        /// Company 7 gets codes 10, 11 (inactive), 12 and 13. Code 20 belongs to company 8 and
        /// shares the name "Shoes" with code 10, so searches must also filter by company.
        /// </summary>
        private static PersistenceManager Departments()
        {
            var pm = new PersistenceManager();
            Dept(pm, 7, 10, "Shoes", false);
            Dept(pm, 7, 11, "Hats", true);
            Dept(pm, 8, 20, "Shoes", false);
            Dept(pm, 7, 12, "Bags", false);
            Dept(pm, 7, 13, "Belts", false);
            return pm;
        }

        [Fact]
        public void DepartmentSearchAppliesEveryClause()
        {
            var pm = Departments();
            // ExcludeInactive drops 11 and ExcludeId drops 12, leaving 10 and 13; company 8's row
            // never qualifies.
            var found = new DepartmentService().SearchBy(pm, new DepartmentSearchDTO(7, null) { ExcludeInactive = true, ExcludeId = 12 }, _log, QueryStrategy.DataSourceThenCache, "");
            Assert.Equal(new long[] { 10, 13 }, found.Select(d => d.DepartmentCode).OrderBy(i => i).ToArray());

            // With name, code and inactive filter all given the service joins them with an explicit And.
            var one = new DepartmentService().SearchBy(pm, new DepartmentSearchDTO(7, "shoes") { DepartmentCode = 10, ExcludeInactive = true }, QueryStrategy.Normal);
            // The lower-case "shoes" still matches "Shoes", and only company 7's row with code 10
            // passes every clause.
            Assert.Equal(10, Assert.Single(one).DepartmentCode);
        }

        [Fact]
        public void PagedListGathersEachRowOnce()
        {
            var pm = Departments();
            var query = new RdbQuery(typeof(Department));
            // There is no inactive filter here, so all four company 7 departments, including 11,
            // are returned.
            query.AddClause(DepartmentDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, 7L);
            query.AddOrderBy(DepartmentDataRow.DepartmentCodeEntityColumn, ListSortDirection.Descending);
            // With a page size of 3 the four rows come as a page of three and a page of one; with
            // overlap off, no row at a page edge is returned twice.
            var paged = new PagedRdbQuery(query) { PageSize = 3, PagesShouldOverlap = false };

            var all = new DepartmentService().ToEntityListPaged(pm, _log, paged, QueryStrategy.DataSourceOnly, "");

            // The descending order holds across both pages, and IsLastPage is true once the second
            // page has been read.
            Assert.Equal(new long[] { 13, 12, 11, 10 }, all.Select(d => d.DepartmentCode).ToArray());
            Assert.True(paged.IsLastPage);
        }

        [Fact]
        public void StoredProcedureAnswersWithTheRowsTheDataSourceHolds()
        {
            var pm = new PersistenceManager();
            var row = pm.CreateEntity<procIsConnected>();
            row.IsConnected = 1;
            pm.AddToDataSource(row);

            // The procedure answers with the row the data source holds, so IsConnected 1 comes
            // back as 1.
            Assert.Equal(1, new procIsConnectedService().CheckConnection(pm, _log, QueryStrategy.DataSourceOnly, ""));
            pm.DataSourceOnline = false;
            // An offline data source makes the same call answer 0 instead of throwing.
            Assert.Equal(0, new procIsConnectedService().CheckConnection(pm, _log, QueryStrategy.DataSourceOnly, ""));
        }

        [Fact]
        public void ConnectionCheckAnswersFromTheManager()
        {
            Assert.True(PmUtilities.IsConnected(Departments(), _log, ""));
            Assert.False(PmUtilities.IsConnected(new PersistenceManager { DataSourceOnline = false }, _log, ""));
            // A null manager is reported as not connected; this call uses the overload that takes
            // an ExCoreInfo.
            Assert.False(PmUtilities.IsConnected(null, _log, new ExCoreInfo()));
        }

        [Fact]
        public void CleanupResavesRowsRefusedForADuplicateKey()
        {
            var pm = Departments();
            // Loads department 10 so that the edit below is a pending change on a saved row.
            var shoes = pm.GetEntity<Department>(new RdbQuery(typeof(Department), DepartmentDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, 10L), QueryStrategy.Normal);
            shoes.Description = "Sneakers";
            var copy = pm.CreateEntity<Department>();
            // Code 12 of company 7 already belongs to "Bags", so saving this new row fails for a
            // duplicate key.
            copy.DepartmentCode = 12; copy.CompanyCode = 7; copy.Description = "Bags again";
            copy.AddToManager();

            var ex = Assert.Throws<PersistenceManagerSaveException>(() => pm.SaveChanges());
            // Only the new row carries an error, yet the Sneakers edit is not saved either, as its
            // Modified state later shows.
            Assert.Same(copy, Assert.Single(ex.SaveResult.EntitiesWithErrors));

            // The refused row is refetched and saved again; it still clashes, so nothing is saved
            // and the failure is logged.
            PmCleanUpTools.RunCleanup(pm, ex, _log, new ExCoreInfo());
            Assert.Contains(_log.Lines, l => l.StartsWith("EXC "));
            Assert.Equal(DataRowState.Modified, shoes.RowState);

            // Taking the clashing row out lets the pending edit be saved.
            copy.RemoveFromManager();
            // With the clashing row gone, department 10 is resaved and keeps its pending
            // description instead of the stored "Shoes".
            PmCleanUpTools.FixDuplicatePKErrors(pm, new List<Entity> { shoes }, _log, new ExCoreInfo());
            Assert.Equal(DataRowState.Unchanged, shoes.RowState);
            Assert.Equal("Sneakers", shoes.Description);
        }

        // A save refused for a duplicate key and for a foreign key: the stand-in knows no foreign
        // keys, so the refusal is written out as the database gives it. The foreign-key row is
        // discarded before the duplicate-key row is saved again, so it never reaches the database.
        [Fact]
        public void CleanupDiscardsForeignKeyRowsBeforeTheResave()
        {
            var pm = Departments();
            var shoes = pm.GetEntity<Department>(new RdbQuery(typeof(Department), DepartmentDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, 10L), QueryStrategy.Normal);
            shoes.Description = "Sneakers";
            // Both row errors are set by hand and the SaveResult is built directly, so RunCleanup
            // receives the messages for each kind of refusal.
            shoes.RowError = "Violation of PRIMARY KEY constraint 'PK_Department'. Cannot insert duplicate key in object 'dbo.Department'.";
            var orphan = pm.CreateEntity<Department>();
            // Company 99 has no seeded rows, which matches the foreign-key message set below.
            orphan.DepartmentCode = 14; orphan.CompanyCode = 99; orphan.Description = "No company";
            orphan.AddToManager();
            orphan.RowError = "The INSERT statement conflicted with the FOREIGN KEY constraint \"FK_Department_Company\".";
            var refused = new SaveResult();
            refused.EntitiesWithErrors.Add(shoes);
            refused.EntitiesWithErrors.Add(orphan);

            PmCleanUpTools.RunCleanup(pm, new PersistenceManagerSaveException(refused), _log, new ExCoreInfo());

            // The duplicate-key row is saved with its edit, and the foreign-key row is detached
            // from the manager. The data source holds no department 14.
            Assert.Equal((DataRowState.Unchanged, "Sneakers"), (shoes.RowState, shoes.Description));
            Assert.Equal(DataRowState.Detached, orphan.RowState);
            Assert.Empty(pm.GetEntities<Department>(new RdbQuery(typeof(Department), DepartmentDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, 14L), QueryStrategy.DataSourceOnly));
        }

        [Fact]
        public void CustomerTransactionsMatchEitherCustomerColumn()
        {
            var pm = new PersistenceManager();
            var day = new DateTime(2024, 5, 10);
            void Row(long id, DateTime start, string status, long customer, long lineCustomer)
            {
                var t = pm.CreateEntity<viewPOSCustomerTransactions>();
                t.Id = id; t.StartDate = start; t.TransactionStatus = status; t.CustomerCode = customer; t.LineItemCustomerCode = lineCustomer;
                pm.AddToDataSource(t);
            }
            // Row 1 matches on its transaction customer and row 2 on its line item customer. Row 3
            // is voided, row 4 lies 30 days past the window and row 5 belongs to customer 9, so
            // only rows 1 and 2 come back.
            Row(1, day, "Complete", 5, 0);
            Row(2, day, "Complete", 9, 5);
            Row(3, day, "Voided", 5, 5);
            Row(4, day.AddDays(30), "Complete", 5, 5);
            Row(5, day, "Complete", 9, 9);

            // The window runs from one day before to one day after day.
            var dto = new viewPOSCustomerTransactionsSearchDTO { CustomerCode = 5, EndDate_begin = day.AddDays(-1), EndDate_end = day.AddDays(1) };
            var found = new viewPOSCustomerTransactionsService().GetByDateRangeLineItemCustomer(pm, dto, _log, QueryStrategy.DataSourceOnly, new ExCoreInfo());

            Assert.Equal(new long[] { 1, 2 }, found.Select(t => t.Id).OrderBy(i => i).ToArray());
        }

        [Fact]
        public void PromotionsOfATransactionComeThroughTheirDetails()
        {
            var pm = new PersistenceManager();
            foreach (var id in new long[] { 1, 2, 3 })
            {
                var p = pm.CreateEntity<Promotion>();
                p.Id = id; p.CompanyCode = 7; p.Name = "P" + id;
                pm.AddToDataSource(p);
            }
            long detailId = 0;
            // Transaction 100 has two details, both pointing at promotion 1; transaction 200
            // points at promotion 2, and promotion 3 has no detail.
            foreach (var (tx, promo) in new[] { (100L, 1L), (100L, 1L), (200L, 2L) })
            {
                var d = pm.CreateEntity<TransactionDetail>();
                d.Id = ++detailId; d.TransactionId = tx; d.PromotionId = promo;
                pm.AddToDataSource(d);
            }

            var found = new PromotionService().GetByTransactionId(pm, 100, _log, QueryStrategy.Normal, new ExCoreInfo());

            // Promotion 1 is reached through two details yet comes back once, and promotion 2 is
            // left out.
            Assert.Equal("P1", Assert.Single(found).Name);
        }

        [Fact]
        public void FailedOrderImportRollsBackAndKeepsPendingEdits()
        {
            var pm = Departments();
            var shoes = pm.GetEntity<Department>(new RdbQuery(typeof(Department), DepartmentDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, 10L), QueryStrategy.CacheOnly);
            // An unrelated pending edit, which the rollback of the failed import must leave
            // untouched.
            shoes.Description = "Unsaved";
            // The null second line item is what makes the build fail part-way.
            var order = new ZendeVoModels.Order { Id = 55, LineItems = new List<ZendeVoModels.LineItem> { new ZendeVoModels.LineItem { Id = 1 }, null } };

            // The second line item is missing, so building it fails after the order and the
            // first item were created.
            var built = ZendeVoModelAdapter.BuildOctopusOrder(pm, 7, order, _log, "");

            // On failure no order comes back, and the order and line item created before the
            // failure are gone from the cache. The department edit keeps its Modified state and
            // its text.
            Assert.Null(built.Order);
            Assert.Empty(pm.GetEntities<OctopusOrder>(QueryStrategy.CacheOnly));
            Assert.Empty(pm.GetEntities<OctopusLineItem>(QueryStrategy.CacheOnly));
            Assert.Equal(DataRowState.Modified, shoes.RowState);
            Assert.Equal("Unsaved", shoes.Description);
        }
    }
}
