/*
 * Typed row with two long columns, Id and WorkOrderId, held by the Entity base and reached through
 * static EntityColumn descriptors. The abstract class declares the columns and properties, and the
 * sealed viewWorkOrderDetailsLite is the type those descriptors are registered against.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewWorkOrderDetailsLiteDataRow : Entity
    {
        protected viewWorkOrderDetailsLiteDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column here built with the trailing true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailsLite), "Id", typeof(long), true);
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(viewWorkOrderDetailsLite), "WorkOrderId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long WorkOrderId { get => GetColumnValue<long>(WorkOrderIdEntityColumn); set => SetColumnValue(WorkOrderIdEntityColumn, value); }
    }

    public sealed partial class viewWorkOrderDetailsLite : viewWorkOrderDetailsLiteDataRow
    {
        public viewWorkOrderDetailsLite(DataRowBuilder builder) : base(builder) { }
    }
}
