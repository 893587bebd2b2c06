/*
 * Maps a shard row to a typed IdeaBlade entity: a month and year paired with the OpenToBuyPlanId
 * of the plan they belong to. Unlike the other tables in this set, none of its columns has an Id
 * or the extra true argument. Each property reads and writes through its static descriptor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class OpenToBuyPlanShardDataRow : Entity
    {
        protected OpenToBuyPlanShardDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Month and Year are plain ints with no range check, so a month of 13 or 0 is stored as
        /// given. OpenToBuyPlanId links the shard to a plan only by value.
        /// </summary>
        public static readonly EntityColumn MonthEntityColumn = new EntityColumn(typeof(OpenToBuyPlanShard), "Month", typeof(int));
        public static readonly EntityColumn OpenToBuyPlanIdEntityColumn = new EntityColumn(typeof(OpenToBuyPlanShard), "OpenToBuyPlanId", typeof(long));
        public static readonly EntityColumn YearEntityColumn = new EntityColumn(typeof(OpenToBuyPlanShard), "Year", typeof(int));
        public int Month { get => GetColumnValue<int>(MonthEntityColumn); set => SetColumnValue(MonthEntityColumn, value); }
        public long OpenToBuyPlanId { get => GetColumnValue<long>(OpenToBuyPlanIdEntityColumn); set => SetColumnValue(OpenToBuyPlanIdEntityColumn, value); }
        public int Year { get => GetColumnValue<int>(YearEntityColumn); set => SetColumnValue(YearEntityColumn, value); }
    }

    public sealed partial class OpenToBuyPlanShard : OpenToBuyPlanShardDataRow
    {
        public OpenToBuyPlanShard(DataRowBuilder builder) : base(builder) { }
    }
}
