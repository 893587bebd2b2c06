/*
 * Typed row with two long columns, WorkOrderId and CompanyCode, stored in the Entity base rather
 * than in fields. The abstract class declares the descriptors and properties, and the sealed
 * viewWorkOrderLite is the type named in each descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewWorkOrderLiteDataRow : Entity
    {
        protected viewWorkOrderLiteDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// WorkOrderId is the only column here created with the trailing true argument.
        /// </summary>
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "WorkOrderId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewWorkOrderLite), "CompanyCode", typeof(long));
        public long WorkOrderId { get => GetColumnValue<long>(WorkOrderIdEntityColumn); set => SetColumnValue(WorkOrderIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class viewWorkOrderLite : viewWorkOrderLiteDataRow
    {
        public viewWorkOrderLite(DataRowBuilder builder) : base(builder) { }
    }
}
