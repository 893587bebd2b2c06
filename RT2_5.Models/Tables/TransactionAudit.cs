/*
 * Holds one audit record per row as a typed entity, with seventeen columns. Each column is
 * declared once as a static EntityColumn and exposed as a property that goes through
 * GetColumnValue and SetColumnValue. The descriptors are static, so every TransactionAudit
 * instance shares them, and each one names the concrete TransactionAudit type rather than this
 * abstract base. The class only stores values; no property checks, derives or links one column
 * from another.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class TransactionAuditDataRow : Entity
    {
        protected TransactionAuditDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor in this class passed the extra true argument; the other
        /// sixteen use the three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransactionAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransactionAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(TransactionAudit), "InvGroupId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(TransactionAudit), "WorkstationId", typeof(long));
        public static readonly EntityColumn LoggenInUserEntityColumn = new EntityColumn(typeof(TransactionAudit), "LoggenInUser", typeof(long));
        /// <summary>
        /// Cashier is the first of six columns declared as long?, so unlike InvGroupId,
        /// WorkstationId and LoggenInUser above, its property can hold null. The matching property
        /// below uses the same long? type, so keep the two in step when changing either.
        /// </summary>
        public static readonly EntityColumn CashierEntityColumn = new EntityColumn(typeof(TransactionAudit), "Cashier", typeof(long?));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(TransactionAudit), "TransactionNumber", typeof(string));
        /// <summary>
        /// TransactionNumber and TransactionId are separate columns, as are WorkOrderNumber and
        /// WorkOrderId. Setting one leaves the other untouched, so a caller that needs both filled
        /// has to set both.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(TransactionAudit), "TransactionId", typeof(long?));
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(TransactionAudit), "TransactionDetailId", typeof(long?));
        public static readonly EntityColumn WorkOrderNumberEntityColumn = new EntityColumn(typeof(TransactionAudit), "WorkOrderNumber", typeof(string));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(TransactionAudit), "WorkOrderId", typeof(long?));
        public static readonly EntityColumn WorkOrderDetailIdEntityColumn = new EntityColumn(typeof(TransactionAudit), "WorkOrderDetailId", typeof(long?));
        public static readonly EntityColumn AuditLogEntityColumn = new EntityColumn(typeof(TransactionAudit), "AuditLog", typeof(string));
        public static readonly EntityColumn ManagerOverrideIdEntityColumn = new EntityColumn(typeof(TransactionAudit), "ManagerOverrideId", typeof(long?));
        /// <summary>
        /// OverrideRequired is a plain bool and ManagerOverrideId is a long?, and nothing here ties
        /// them together. A row may therefore be marked as needing an override with no
        /// ManagerOverrideId set.
        /// </summary>
        public static readonly EntityColumn OverrideRequiredEntityColumn = new EntityColumn(typeof(TransactionAudit), "OverrideRequired", typeof(bool));
        /// <summary>
        /// The setter stores whatever DateTime it is given; nothing here converts it to UTC or
        /// checks its Kind, so a caller must pass a UTC value for the column to match its name.
        /// </summary>
        public static readonly EntityColumn AuditTimestampUTCEntityColumn = new EntityColumn(typeof(TransactionAudit), "AuditTimestampUTC", typeof(DateTime));
        /// <summary>
        /// RecoveryJSON is kept as a plain string; this class neither parses nor validates it.
        /// </summary>
        public static readonly EntityColumn RecoveryJSONEntityColumn = new EntityColumn(typeof(TransactionAudit), "RecoveryJSON", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public long LoggenInUser { get => GetColumnValue<long>(LoggenInUserEntityColumn); set => SetColumnValue(LoggenInUserEntityColumn, value); }
        public long? Cashier { get => GetColumnValue<long?>(CashierEntityColumn); set => SetColumnValue(CashierEntityColumn, value); }
        public string TransactionNumber { get => GetColumnValue<string>(TransactionNumberEntityColumn); set => SetColumnValue(TransactionNumberEntityColumn, value); }
        public long? TransactionId { get => GetColumnValue<long?>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public long? TransactionDetailId { get => GetColumnValue<long?>(TransactionDetailIdEntityColumn); set => SetColumnValue(TransactionDetailIdEntityColumn, value); }
        public string WorkOrderNumber { get => GetColumnValue<string>(WorkOrderNumberEntityColumn); set => SetColumnValue(WorkOrderNumberEntityColumn, value); }
        public long? WorkOrderId { get => GetColumnValue<long?>(WorkOrderIdEntityColumn); set => SetColumnValue(WorkOrderIdEntityColumn, value); }
        public long? WorkOrderDetailId { get => GetColumnValue<long?>(WorkOrderDetailIdEntityColumn); set => SetColumnValue(WorkOrderDetailIdEntityColumn, value); }
        public string AuditLog { get => GetColumnValue<string>(AuditLogEntityColumn); set => SetColumnValue(AuditLogEntityColumn, value); }
        public long? ManagerOverrideId { get => GetColumnValue<long?>(ManagerOverrideIdEntityColumn); set => SetColumnValue(ManagerOverrideIdEntityColumn, value); }
        public bool OverrideRequired { get => GetColumnValue<bool>(OverrideRequiredEntityColumn); set => SetColumnValue(OverrideRequiredEntityColumn, value); }
        public DateTime AuditTimestampUTC { get => GetColumnValue<DateTime>(AuditTimestampUTCEntityColumn); set => SetColumnValue(AuditTimestampUTCEntityColumn, value); }
        public string RecoveryJSON { get => GetColumnValue<string>(RecoveryJSONEntityColumn); set => SetColumnValue(RecoveryJSONEntityColumn, value); }
    }

    public sealed partial class TransactionAudit : TransactionAuditDataRow
    {
        /// <summary>
        /// DataRowBuilder comes from System.Data and has no public constructor, so instances are
        /// created by the table machinery rather than by calling new with a builder of your own.
        /// </summary>
        public TransactionAudit(DataRowBuilder builder) : base(builder) { }
    }
}
