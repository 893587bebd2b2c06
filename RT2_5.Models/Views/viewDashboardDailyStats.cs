/*
 * Maps a daily-stats dashboard view row to an end date, an id and an inventory group id. Each
 * property passes its static EntityColumn descriptor to GetColumnValue or SetColumnValue, and
 * instances come only from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewDashboardDailyStatsDataRow : Entity
    {
        protected viewDashboardDailyStatsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Here EndDate is a non-nullable DateTime, whereas the by-department dashboard view
        /// declares its EndDate as a string.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewDashboardDailyStats), "EndDate", typeof(DateTime));
        /// <summary>
        /// Id is the only column in this type built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewDashboardDailyStats), "Id", typeof(long), true);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewDashboardDailyStats), "InvGroupId", typeof(long));
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class viewDashboardDailyStats : viewDashboardDailyStatsDataRow
    {
        public viewDashboardDailyStats(DataRowBuilder builder) : base(builder) { }
    }
}
