/*
 * Gives one ServicedItemAudit record typed access to five long columns. Each column is defined
 * once as a static EntityColumn and read or written by a property through GetColumnValue and
 * SetColumnValue. The sealed ServicedItemAudit adds nothing but a constructor that hands its
 * DataRowBuilder to this base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ServicedItemAuditDataRow : Entity
    {
        protected ServicedItemAuditDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column here built with the trailing true argument; the other four use the
        /// three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ServicedItemAudit), "Id", typeof(long), true);
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(ServicedItemAudit), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(ServicedItemAudit), "InvGroupId", typeof(long));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(ServicedItemAudit), "TransactionId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(ServicedItemAudit), "WorkstationId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        /// <summary>
        /// Declared as long, not long?, so the getter asks GetColumnValue for a non-nullable value
        /// for this and each following id column.
        /// </summary>
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class ServicedItemAudit : ServicedItemAuditDataRow
    {
        public ServicedItemAudit(DataRowBuilder builder) : base(builder) { }
    }
}
