/*
 * Gives typed access to the rows of a view with two long columns: an Id built with the trailing
 * true flag and InvGroupId. Each property reads or writes through its own static descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewHeldSalesDetailDataRow : Entity
    {
        protected viewHeldSalesDetailDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewHeldSalesDetail), "Id", typeof(long), true);
        /// <summary>
        /// InvGroupId uses the three-argument form and is read as a plain long.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewHeldSalesDetail), "InvGroupId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class viewHeldSalesDetail : viewHeldSalesDetailDataRow
    {
        public viewHeldSalesDetail(DataRowBuilder builder) : base(builder) { }
    }
}
