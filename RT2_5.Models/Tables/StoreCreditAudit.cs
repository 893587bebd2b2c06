/*
 * Maps one store credit audit record onto typed properties. The record holds which customer it
 * concerns, when it happened, and at which inventory group, transaction and workstation it was
 * recorded. StoreCreditAuditDataRow holds the static descriptors and accessors, and
 * StoreCreditAudit only adds the public constructor. The ids are plain long columns with no
 * navigation properties, so callers must join them to customers or transactions themselves.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class StoreCreditAuditDataRow : Entity
    {
        protected StoreCreditAuditDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "CompanyCode", typeof(long));
        /// <summary>
        /// CustomerId, InvGroupId, TransactionId and WorkstationId are non-nullable longs, so a row
        /// cannot record a missing link as null. Whatever the caller sets, 0 included, is stored.
        /// </summary>
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "CustomerId", typeof(long));
        /// <summary>
        /// TimeStamp is a DateTime here, whereas TillAdjust keeps its TimeStamp as a string.
        /// </summary>
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "InvGroupId", typeof(long));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "TransactionId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(StoreCreditAudit), "WorkstationId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long CustomerId { get => GetColumnValue<long>(CustomerIdEntityColumn); set => SetColumnValue(CustomerIdEntityColumn, value); }
        public DateTime TimeStamp { get => GetColumnValue<DateTime>(TimeStampEntityColumn); set => SetColumnValue(TimeStampEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class StoreCreditAudit : StoreCreditAuditDataRow
    {
        public StoreCreditAudit(DataRowBuilder builder) : base(builder) { }
    }
}
