/*
 * Maps work-order technician rows to typed Id and WorkOrderId properties. Each reads and writes
 * through a static EntityColumn that binds the column name and long type to the sealed
 * WorkOrderTechnician.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class WorkOrderTechnicianDataRow : Entity
    {
        protected WorkOrderTechnicianDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(WorkOrderTechnician), "Id", typeof(long), true);
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(WorkOrderTechnician), "WorkOrderId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long WorkOrderId { get => GetColumnValue<long>(WorkOrderIdEntityColumn); set => SetColumnValue(WorkOrderIdEntityColumn, value); }
    }

    public sealed partial class WorkOrderTechnician : WorkOrderTechnicianDataRow
    {
        /// <summary>
        /// The sealed class only forwards the DataRowBuilder, and every column is inherited from
        /// the abstract base.
        /// </summary>
        public WorkOrderTechnician(DataRowBuilder builder) : base(builder) { }
    }
}
