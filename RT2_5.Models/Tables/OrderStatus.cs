/*
 * Maps an order status row to a typed IdeaBlade entity, holding a company's StatusName and an
 * Inactive flag under a generated Id. The properties read and write through the static column
 * descriptors, and the sealed subclass adds only the builder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class OrderStatusDataRow : Entity
    {
        protected OrderStatusDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(OrderStatus), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(OrderStatus), "CompanyCode", typeof(long));
        /// <summary>
        /// Inactive is a real bool, unlike the string-typed flag columns of OctopusOrder. This
        /// class only stores it and filters nothing by it, so callers must skip inactive statuses
        /// themselves.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(OrderStatus), "Inactive", typeof(bool));
        public static readonly EntityColumn StatusNameEntityColumn = new EntityColumn(typeof(OrderStatus), "StatusName", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public string StatusName { get => GetColumnValue<string>(StatusNameEntityColumn); set => SetColumnValue(StatusNameEntityColumn, value); }
    }

    public sealed partial class OrderStatus : OrderStatusDataRow
    {
        public OrderStatus(DataRowBuilder builder) : base(builder) { }
    }
}
