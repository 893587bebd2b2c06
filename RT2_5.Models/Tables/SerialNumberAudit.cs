/*
 * Maps an audit row for a serial number and adds a factory that creates one. Create asks the
 * PersistenceManager for a new entity, generates its Id, copies in the serial number's Id and the
 * company code, and only then adds the entity to the manager. Any exception along the way is
 * passed to the logger and rethrown unchanged. The remaining columns are not set by Create and
 * stay as CreateEntity left them.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract partial class SerialNumberAuditDataRow : Entity
    {
        protected SerialNumberAuditDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "Id", typeof(long), true);
        public static readonly EntityColumn ActionTimeStampEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "ActionTimeStamp", typeof(DateTime));
        /// <summary>
        /// ActionType is free text, and no set of allowed actions is defined in this class.
        /// </summary>
        public static readonly EntityColumn ActionTypeEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "ActionType", typeof(string));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "EmployeeId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "InvGroupId", typeof(long));
        public static readonly EntityColumn SerialNumberIdEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "SerialNumberId", typeof(long));
        /// <summary>
        /// TransactionDetailId is the only nullable column here, typed long? in both descriptor and
        /// property, so an audit entry need not point at a transaction detail.
        /// </summary>
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "TransactionDetailId", typeof(long?));
        public static readonly EntityColumn MemoEntityColumn = new EntityColumn(typeof(SerialNumberAudit), "Memo", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public DateTime ActionTimeStamp { get => GetColumnValue<DateTime>(ActionTimeStampEntityColumn); set => SetColumnValue(ActionTimeStampEntityColumn, value); }
        public string ActionType { get => GetColumnValue<string>(ActionTypeEntityColumn); set => SetColumnValue(ActionTypeEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long SerialNumberId { get => GetColumnValue<long>(SerialNumberIdEntityColumn); set => SetColumnValue(SerialNumberIdEntityColumn, value); }
        public long? TransactionDetailId { get => GetColumnValue<long?>(TransactionDetailIdEntityColumn); set => SetColumnValue(TransactionDetailIdEntityColumn, value); }
        public string Memo { get => GetColumnValue<string>(MemoEntityColumn); set => SetColumnValue(MemoEntityColumn, value); }
    }

    public sealed partial class SerialNumberAudit : SerialNumberAuditDataRow
    {
        public SerialNumberAudit(DataRowBuilder builder) : base(builder) { }

        /// <summary>A new audit row of the serial number, added to the manager.</summary>
        public static SerialNumberAudit Create(PersistenceManager manager, SerialNumber serialNumber, long companyCode, ILoggingService logger, string loggingLevel)
        {
            try
            {
                var e = manager.CreateEntity<SerialNumberAudit>();
                // The Id is generated before AddToManager, so the row enters the manager already
                // carrying its Id.
                manager.GenerateId(e, SerialNumberAuditDataRow.IdEntityColumn);
                // A null serialNumber throws here, after an Id was generated but before
                // AddToManager runs, and that exception is then logged and rethrown.
                e.SerialNumberId = serialNumber.Id; e.CompanyCode = companyCode;
                e.AddToManager();
                return e;
            }
            catch (Exception ex) { logger?.LogException(ex, loggingLevel: loggingLevel); throw; }
        }
    }
}
