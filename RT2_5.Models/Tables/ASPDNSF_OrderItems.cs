/*
 * Maps an order-item row that holds only its own Id and the long ASPDNSF_OrderId, both read and
 * written through static EntityColumn descriptors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ASPDNSF_OrderItemsDataRow : Entity
    {
        protected ASPDNSF_OrderItemsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ASPDNSF_OrderItems), "Id", typeof(long), true);
        /// <summary>
        /// ASPDNSF_OrderId has the same long type as ASPDNSF_Order.Id, and no navigation property
        /// in this class reads through it.
        /// </summary>
        public static readonly EntityColumn ASPDNSF_OrderIdEntityColumn = new EntityColumn(typeof(ASPDNSF_OrderItems), "ASPDNSF_OrderId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long ASPDNSF_OrderId { get => GetColumnValue<long>(ASPDNSF_OrderIdEntityColumn); set => SetColumnValue(ASPDNSF_OrderIdEntityColumn, value); }
    }

    public sealed partial class ASPDNSF_OrderItems : ASPDNSF_OrderItemsDataRow
    {
        public ASPDNSF_OrderItems(DataRowBuilder builder) : base(builder) { }
    }
}
