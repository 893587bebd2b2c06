/*
 * Maps one page of a speed menu onto typed properties and links it both ways. SpeedMenuId ties the
 * page to its parent SpeedMenu, and SpeedMenuPageItems finds the items whose SpeedMenuPageId
 * equals this page's Id. The column descriptors are static and shared, and the accessors read and
 * write the current row through them. SpeedMenuPageItems is a computed property with no backing
 * field, so each read builds a new RdbQuery and asks the row's PersistenceManager again. Hold the
 * list in a local when looping over it several times.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class SpeedMenuPageDataRow : Entity
    {
        protected SpeedMenuPageDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SpeedMenuPage), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SpeedMenuPage), "CompanyCode", typeof(long));
        public static readonly EntityColumn PageNameEntityColumn = new EntityColumn(typeof(SpeedMenuPage), "PageName", typeof(string));
        /// <summary>
        /// Cols and Rows are plain ints with no range check here, so zero or negative values are
        /// stored as given.
        /// </summary>
        public static readonly EntityColumn ColsEntityColumn = new EntityColumn(typeof(SpeedMenuPage), "Cols", typeof(int));
        public static readonly EntityColumn RowsEntityColumn = new EntityColumn(typeof(SpeedMenuPage), "Rows", typeof(int));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(SpeedMenuPage), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(SpeedMenuPage), "ModifyDate", typeof(DateTime));
        /// <summary>
        /// Public so that SpeedMenu.SpeedMenuPages can filter on it. Renaming or retyping this
        /// column means changing that query too.
        /// </summary>
        public static readonly EntityColumn SpeedMenuIdEntityColumn = new EntityColumn(typeof(SpeedMenuPage), "SpeedMenuId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string PageName { get => GetColumnValue<string>(PageNameEntityColumn); set => SetColumnValue(PageNameEntityColumn, value); }
        public int Cols { get => GetColumnValue<int>(ColsEntityColumn); set => SetColumnValue(ColsEntityColumn, value); }
        public int Rows { get => GetColumnValue<int>(RowsEntityColumn); set => SetColumnValue(RowsEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public long SpeedMenuId { get => GetColumnValue<long>(SpeedMenuIdEntityColumn); set => SetColumnValue(SpeedMenuIdEntityColumn, value); }
    }

    public sealed partial class SpeedMenuPage : SpeedMenuPageDataRow
    {
        public SpeedMenuPage(DataRowBuilder builder) : base(builder) { }

        /// <summary>The SpeedMenuPageItem rows whose SpeedMenuPageId is this row's Id.</summary>
        public EntityList<SpeedMenuPageItem> SpeedMenuPageItems => PersistenceManager.GetEntities<SpeedMenuPageItem>(new RdbQuery(typeof(SpeedMenuPageItem), SpeedMenuPageItemDataRow.SpeedMenuPageIdEntityColumn, EntityQueryOp.EQ, Id));
    }
}
