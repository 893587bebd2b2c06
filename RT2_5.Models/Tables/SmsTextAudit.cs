/*
 * Records one SmsTextAudit row per entry: the company, customer, employee and workstation, the
 * destination phone and text body, creation and modification times, and optional transaction and
 * work order ids. Each of the eleven columns is a static EntityColumn read or written by a
 * property through GetColumnValue and SetColumnValue. The sealed SmsTextAudit adds only a
 * constructor that forwards its DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class SmsTextAuditDataRow : Entity
    {
        protected SmsTextAuditDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column built with the trailing true argument. Unlike SmsConfig, this
        /// class has no Create factory, so nothing in it fills Id or the dates.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(SmsTextAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(SmsTextAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(SmsTextAudit), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(SmsTextAudit), "CustomerCode", typeof(long));
        /// <summary>
        /// TransactionId and WorkOrderId are the only nullable columns, so a row can carry either,
        /// both or neither; callers test HasValue before using them as long.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(SmsTextAudit), "TransactionId", typeof(long?));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(SmsTextAudit), "WorkOrderId", typeof(long?));
        /// <summary>
        /// EmployeeId and WorkstationId are non-nullable longs, like the matching columns on
        /// ServicedItemAudit.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(SmsTextAudit), "EmployeeId", typeof(long));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(SmsTextAudit), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn TextBodyEntityColumn = new EntityColumn(typeof(SmsTextAudit), "TextBody", typeof(string));
        /// <summary>
        /// ToPhone and TextBody are strings with no length or format checks in these accessors;
        /// whatever is set is passed to SetColumnValue unchanged.
        /// </summary>
        public static readonly EntityColumn ToPhoneEntityColumn = new EntityColumn(typeof(SmsTextAudit), "ToPhone", typeof(string));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(SmsTextAudit), "WorkstationId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public long? TransactionId { get => GetColumnValue<long?>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public long? WorkOrderId { get => GetColumnValue<long?>(WorkOrderIdEntityColumn); set => SetColumnValue(WorkOrderIdEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public string TextBody { get => GetColumnValue<string>(TextBodyEntityColumn); set => SetColumnValue(TextBodyEntityColumn, value); }
        public string ToPhone { get => GetColumnValue<string>(ToPhoneEntityColumn); set => SetColumnValue(ToPhoneEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class SmsTextAudit : SmsTextAuditDataRow
    {
        public SmsTextAudit(DataRowBuilder builder) : base(builder) { }
    }
}
