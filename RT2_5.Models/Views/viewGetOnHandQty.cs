/*
 * Gives typed access to the rows of a view with three long columns: an Id built with the trailing
 * true flag, InvGroupId and ProductId. Each property reads or writes through its own static
 * EntityColumn descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewGetOnHandQtyDataRow : Entity
    {
        protected viewGetOnHandQtyDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewGetOnHandQty), "Id", typeof(long), true);
        /// <summary>
        /// InvGroupId and ProductId use the three-argument form, and their getters are plain long,
        /// not long?.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewGetOnHandQty), "InvGroupId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewGetOnHandQty), "ProductId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class viewGetOnHandQty : viewGetOnHandQtyDataRow
    {
        /// <summary>
        /// The sealed type's public constructor is the one that row creation goes through.
        /// </summary>
        public viewGetOnHandQty(DataRowBuilder builder) : base(builder) { }
    }
}
