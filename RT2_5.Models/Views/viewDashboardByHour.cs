/*
 * Maps a by-hour dashboard view row to an inventory group id, a minimum id and a sale date. Each
 * value is read and written through its static EntityColumn, with instances built only from a
 * DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewDashboardByHourDataRow : Entity
    {
        protected viewDashboardByHourDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewDashboardByHour), "InvGroupId", typeof(long));
        /// <summary>
        /// MinId carries the extra true argument; the other two columns do not.
        /// </summary>
        public static readonly EntityColumn MinIdEntityColumn = new EntityColumn(typeof(viewDashboardByHour), "MinId", typeof(long), true);
        /// <summary>
        /// SaleDate is typed as string, so the property returns text rather than a DateTime.
        /// </summary>
        public static readonly EntityColumn SaleDateEntityColumn = new EntityColumn(typeof(viewDashboardByHour), "SaleDate", typeof(string));
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long MinId { get => GetColumnValue<long>(MinIdEntityColumn); set => SetColumnValue(MinIdEntityColumn, value); }
        public string SaleDate { get => GetColumnValue<string>(SaleDateEntityColumn); set => SetColumnValue(SaleDateEntityColumn, value); }
    }

    public sealed partial class viewDashboardByHour : viewDashboardByHourDataRow
    {
        public viewDashboardByHour(DataRowBuilder builder) : base(builder) { }
    }
}
