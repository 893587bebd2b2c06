/*
 * Maps a speed menu row (company, display name, inactive flag and dates) onto typed properties and
 * adds a link down to its pages. SpeedMenuDataRow holds the static column descriptors and
 * accessors. SpeedMenu adds SpeedMenuPages, which matches SpeedMenuPage.SpeedMenuId against this
 * row's Id. Pages reach their items the same way, which forms the chain menu, page, item.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class SpeedMenuDataRow : Entity
    {
        protected SpeedMenuDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only Id passes the extra true argument to its descriptor, which sets it apart from the
        /// data columns.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SpeedMenu), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SpeedMenu), "CompanyCode", typeof(long));
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(SpeedMenu), "DisplayName", typeof(string));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(SpeedMenu), "Inactive", typeof(bool));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(SpeedMenu), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(SpeedMenu), "ModifyDate", typeof(DateTime));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string DisplayName { get => GetColumnValue<string>(DisplayNameEntityColumn); set => SetColumnValue(DisplayNameEntityColumn, value); }
        /// <summary>
        /// Inactive is only a stored flag. Nothing here filters inactive menus out of
        /// SpeedMenuPages or any other query.
        /// </summary>
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
    }

    public sealed partial class SpeedMenu : SpeedMenuDataRow
    {
        public SpeedMenu(DataRowBuilder builder) : base(builder) { }

        /// <summary>The SpeedMenuPage rows whose SpeedMenuId is this row's Id.</summary>
        public EntityList<SpeedMenuPage> SpeedMenuPages => PersistenceManager.GetEntities<SpeedMenuPage>(new RdbQuery(typeof(SpeedMenuPage), SpeedMenuPageDataRow.SpeedMenuIdEntityColumn, EntityQueryOp.EQ, Id));
    }
}
