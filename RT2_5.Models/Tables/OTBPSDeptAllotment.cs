/*
 * Maps a row that pairs a DepartmentCode with an OpenToBuyPlanShardId under its own Id; this file
 * has no factory, so nothing here creates such rows.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class OTBPSDeptAllotmentDataRow : Entity
    {
        protected OTBPSDeptAllotmentDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(OTBPSDeptAllotment), "Id", typeof(long), true);
        /// <summary>
        /// Both link columns are non-nullable longs, so every row holds a value for each, even when
        /// one was never assigned.
        /// </summary>
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(OTBPSDeptAllotment), "DepartmentCode", typeof(long));
        public static readonly EntityColumn OpenToBuyPlanShardIdEntityColumn = new EntityColumn(typeof(OTBPSDeptAllotment), "OpenToBuyPlanShardId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long DepartmentCode { get => GetColumnValue<long>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public long OpenToBuyPlanShardId { get => GetColumnValue<long>(OpenToBuyPlanShardIdEntityColumn); set => SetColumnValue(OpenToBuyPlanShardIdEntityColumn, value); }
    }

    public sealed partial class OTBPSDeptAllotment : OTBPSDeptAllotmentDataRow
    {
        public OTBPSDeptAllotment(DataRowBuilder builder) : base(builder) { }
    }
}
