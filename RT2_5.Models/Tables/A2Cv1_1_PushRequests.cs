/*
 * Maps a row of a queue of quantity changes: a product and an inventory group, with an increase
 * amount and a reduce amount, a creation date and an IsProcessed flag. The four change columns
 * share their names and types with a2cQtyAdjustAmount. Properties read and write through static
 * EntityColumn descriptors on the abstract base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class A2Cv1_1_PushRequestsDataRow : Entity
    {
        protected A2Cv1_1_PushRequestsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(A2Cv1_1_PushRequests), "Id", typeof(long), true);
        /// <summary>
        /// IsProcessed is a plain bool stored like any other column, and nothing in this class sets
        /// it.
        /// </summary>
        public static readonly EntityColumn IsProcessedEntityColumn = new EntityColumn(typeof(A2Cv1_1_PushRequests), "IsProcessed", typeof(bool));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(A2Cv1_1_PushRequests), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_PushRequests), "ProductId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_PushRequests), "InvGroupId", typeof(long));
        /// <summary>
        /// IncreaseQty and ReduceQty are kept as two decimals rather than one signed amount, so
        /// both can be non-zero on one row. For example, 5 and 2 are stored as 5 and 2, not as a
        /// net 3.
        /// </summary>
        public static readonly EntityColumn IncreaseQtyEntityColumn = new EntityColumn(typeof(A2Cv1_1_PushRequests), "IncreaseQty", typeof(decimal));
        public static readonly EntityColumn ReduceQtyEntityColumn = new EntityColumn(typeof(A2Cv1_1_PushRequests), "ReduceQty", typeof(decimal));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool IsProcessed { get => GetColumnValue<bool>(IsProcessedEntityColumn); set => SetColumnValue(IsProcessedEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public decimal IncreaseQty { get => GetColumnValue<decimal>(IncreaseQtyEntityColumn); set => SetColumnValue(IncreaseQtyEntityColumn, value); }
        public decimal ReduceQty { get => GetColumnValue<decimal>(ReduceQtyEntityColumn); set => SetColumnValue(ReduceQtyEntityColumn, value); }
    }

    public sealed partial class A2Cv1_1_PushRequests : A2Cv1_1_PushRequestsDataRow
    {
        /// <summary>
        /// This public constructor adds nothing beyond the base.
        /// </summary>
        public A2Cv1_1_PushRequests(DataRowBuilder builder) : base(builder) { }
    }
}
