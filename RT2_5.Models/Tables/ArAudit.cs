/*
 * Maps an audit row of ten columns: seven non-nullable long ids and codes and three non-nullable
 * DateTime stamps. The abstract DataRow class declares one static EntityColumn per column and a
 * property that reads or writes the data row through it. The sealed ArAudit adds only its public
 * constructor. No code in this class sets the dates or ids; callers assign them through the
 * properties.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ArAuditDataRow : Entity
    {
        /// <summary>
        /// The protected constructor forwards the builder, so only subclasses such as the sealed
        /// ArAudit can be built from a data row.
        /// </summary>
        protected ArAuditDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ArAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ArAudit), "CompanyCode", typeof(long));
        /// <summary>
        /// InvGroupId, WorkstationId, EmployeeId and CustomerCode are plain long columns, and no
        /// property here resolves them to other entities.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(ArAudit), "InvGroupId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(ArAudit), "WorkstationId", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(ArAudit), "EmployeeId", typeof(long));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(ArAudit), "CustomerCode", typeof(long));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(ArAudit), "TransactionId", typeof(long));
        /// <summary>
        /// CreateDate and ModifyDate are non-nullable DateTime, unlike CRMProviderConfig's nullable
        /// LastSyncDate, so these accessors return a DateTime rather than null.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(ArAudit), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(ArAudit), "ModifyDate", typeof(DateTime));
        /// <summary>
        /// LocalTimeStamp is a third DateTime column kept apart from CreateDate and ModifyDate, and
        /// nothing in this class converts between it and them.
        /// </summary>
        public static readonly EntityColumn LocalTimeStampEntityColumn = new EntityColumn(typeof(ArAudit), "LocalTimeStamp", typeof(DateTime));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public DateTime LocalTimeStamp { get => GetColumnValue<DateTime>(LocalTimeStampEntityColumn); set => SetColumnValue(LocalTimeStampEntityColumn, value); }
    }

    public sealed partial class ArAudit : ArAuditDataRow
    {
        public ArAudit(DataRowBuilder builder) : base(builder) { }
    }
}
