/*
 * Maps work-order status rows to an Id, a StatusName string and two bool flags, Inactive and
 * IsFactory. Each property hands its matching static column to GetColumnValue or SetColumnValue
 * with the same CLR type the column was declared with. A type change therefore has to be made in
 * both the column and the property.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class WorkOrderStatusDataRow : Entity
    {
        protected WorkOrderStatusDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkOrderStatus), "Id", typeof(long), true);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(WorkOrderStatus), "Inactive", typeof(bool));
        public static readonly EntityColumn IsFactoryEntityColumn = new EntityColumn(typeof(WorkOrderStatus), "IsFactory", typeof(bool));
        /// <summary>
        /// StatusName is the only reference-typed column here, so it is the one value whose type
        /// allows null.
        /// </summary>
        public static readonly EntityColumn StatusNameEntityColumn = new EntityColumn(typeof(WorkOrderStatus), "StatusName", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public bool IsFactory { get => GetColumnValue<bool>(IsFactoryEntityColumn); set => SetColumnValue(IsFactoryEntityColumn, value); }
        public string StatusName { get => GetColumnValue<string>(StatusNameEntityColumn); set => SetColumnValue(StatusNameEntityColumn, value); }
    }

    public sealed partial class WorkOrderStatus : WorkOrderStatusDataRow
    {
        public WorkOrderStatus(DataRowBuilder builder) : base(builder) { }
    }
}
