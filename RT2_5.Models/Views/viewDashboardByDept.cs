/*
 * Maps a by-department dashboard view row to three typed properties: an end date, an inventory
 * group id and a minimum id. Each property goes through its static EntityColumn, and rows come
 * only from a DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewDashboardByDeptDataRow : Entity
    {
        protected viewDashboardByDeptDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// EndDate is declared as a string here, not a DateTime, so callers receive text and must
        /// parse it themselves if they need a date.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewDashboardByDept), "EndDate", typeof(string));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewDashboardByDept), "InvGroupId", typeof(long));
        /// <summary>
        /// MinId is the only column in this type built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn MinIdEntityColumn = new EntityColumn(typeof(viewDashboardByDept), "MinId", typeof(long), true);
        public string EndDate { get => GetColumnValue<string>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long MinId { get => GetColumnValue<long>(MinIdEntityColumn); set => SetColumnValue(MinIdEntityColumn, value); }
    }

    public sealed partial class viewDashboardByDept : viewDashboardByDeptDataRow
    {
        public viewDashboardByDept(DataRowBuilder builder) : base(builder) { }
    }
}
