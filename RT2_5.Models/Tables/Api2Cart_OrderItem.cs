/*
 * Maps an order-item row that holds its Id and the long Api2Cart_OrderId, each accessed through a
 * static EntityColumn descriptor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class Api2Cart_OrderItemDataRow : Entity
    {
        protected Api2Cart_OrderItemDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Api2Cart_OrderItem), "Id", typeof(long), true);
        /// <summary>
        /// Api2Cart_OrderId has the same long type as Api2Cart_Order.Id, and this class defines no
        /// navigation property that follows it.
        /// </summary>
        public static readonly EntityColumn Api2Cart_OrderIdEntityColumn = new EntityColumn(typeof(Api2Cart_OrderItem), "Api2Cart_OrderId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long Api2Cart_OrderId { get => GetColumnValue<long>(Api2Cart_OrderIdEntityColumn); set => SetColumnValue(Api2Cart_OrderIdEntityColumn, value); }
    }

    public sealed partial class Api2Cart_OrderItem : Api2Cart_OrderItemDataRow
    {
        public Api2Cart_OrderItem(DataRowBuilder builder) : base(builder) { }
    }
}
