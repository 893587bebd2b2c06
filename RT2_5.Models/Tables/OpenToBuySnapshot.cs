/*
 * Maps a snapshot row to a typed IdeaBlade entity, holding a company's month and year as two
 * separate ints under a generated Id. The properties read and write only through their static
 * column descriptors. The class adds nothing beyond the builder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class OpenToBuySnapshotDataRow : Entity
    {
        protected OpenToBuySnapshotDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(OpenToBuySnapshot), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(OpenToBuySnapshot), "CompanyCode", typeof(long));
        /// <summary>
        /// The month and year live in separate int columns with no range check. Ordering snapshots
        /// in time needs YearNumeric first and then MonthNumeric. Comparing MonthNumeric alone
        /// would put month 12 of one year after month 1 of the next.
        /// </summary>
        public static readonly EntityColumn MonthNumericEntityColumn = new EntityColumn(typeof(OpenToBuySnapshot), "MonthNumeric", typeof(int));
        public static readonly EntityColumn YearNumericEntityColumn = new EntityColumn(typeof(OpenToBuySnapshot), "YearNumeric", typeof(int));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public int MonthNumeric { get => GetColumnValue<int>(MonthNumericEntityColumn); set => SetColumnValue(MonthNumericEntityColumn, value); }
        public int YearNumeric { get => GetColumnValue<int>(YearNumericEntityColumn); set => SetColumnValue(YearNumericEntityColumn, value); }
    }

    public sealed partial class OpenToBuySnapshot : OpenToBuySnapshotDataRow
    {
        public OpenToBuySnapshot(DataRowBuilder builder) : base(builder) { }
    }
}
