/*
 * Gives typed access to rows of an SMS audit view that carry message fields (TextBody, ToPhone)
 * alongside customer, employee, store, workstation, transaction and work-order columns. Nineteen
 * static EntityColumn descriptors record each column's name and CLR type. The matching properties
 * read and write through the inherited GetColumnValue and SetColumnValue using those descriptors.
 * Only TransactionId and WorkOrderId are nullable longs. Id, EmployeeId and WorkstationId are
 * plain longs, while CustomerId is a string. The sealed subclass only supplies the public
 * DataRowBuilder constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewSmsTextAuditDataRow : Entity
    {
        /// <summary>
        /// The constructor is protected so that only the sealed subclass can create the row.
        /// DataRowBuilder cannot be built directly, so rows come from the table machinery.
        /// </summary>
        protected viewSmsTextAuditDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column given the fourth true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "CustomerCode", typeof(long));
        public static readonly EntityColumn CustomerFirstNameEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "CustomerFirstName", typeof(string));
        /// <summary>
        /// CustomerId is typed as string here even though CustomerCode is a long, so reads of this
        /// column must use GetColumnValue&lt;string&gt; to match the descriptor.
        /// </summary>
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "CustomerId", typeof(string));
        public static readonly EntityColumn CustomerLastNameEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "CustomerLastName", typeof(string));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "EmployeeId", typeof(long));
        public static readonly EntityColumn EmployeeNameEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "EmployeeName", typeof(string));
        /// <summary>
        /// ModifyDate and CreateDate are separate DateTime columns, and nothing in this class
        /// checks that one is not earlier than the other.
        /// </summary>
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "StoreName", typeof(string));
        public static readonly EntityColumn TextBodyEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "TextBody", typeof(string));
        /// <summary>
        /// ToPhone and TextBody are plain strings. The class enforces no phone format and no
        /// length.
        /// </summary>
        public static readonly EntityColumn ToPhoneEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "ToPhone", typeof(string));
        /// <summary>
        /// TransactionId and WorkOrderId are long?, so a row can carry neither, either or both.
        /// TransactionNumber and WorkOrderNum are separate string columns and are not derived from
        /// these ids.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "TransactionId", typeof(long?));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "TransactionNumber", typeof(string));
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "WorkOrderId", typeof(long?));
        public static readonly EntityColumn WorkOrderNumEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "WorkOrderNum", typeof(string));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "WorkstationId", typeof(long));
        public static readonly EntityColumn WorkstationNameEntityColumn = new EntityColumn(typeof(viewSmsTextAudit), "WorkstationName", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public string CustomerFirstName { get => GetColumnValue<string>(CustomerFirstNameEntityColumn); set => SetColumnValue(CustomerFirstNameEntityColumn, value); }
        /// <summary>
        /// The type argument is string to match the descriptor for CustomerId. Changing it to long
        /// without also changing the descriptor would make the two disagree.
        /// </summary>
        public string CustomerId { get => GetColumnValue<string>(CustomerIdEntityColumn); set => SetColumnValue(CustomerIdEntityColumn, value); }
        public string CustomerLastName { get => GetColumnValue<string>(CustomerLastNameEntityColumn); set => SetColumnValue(CustomerLastNameEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public string EmployeeName { get => GetColumnValue<string>(EmployeeNameEntityColumn); set => SetColumnValue(EmployeeNameEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public string TextBody { get => GetColumnValue<string>(TextBodyEntityColumn); set => SetColumnValue(TextBodyEntityColumn, value); }
        public string ToPhone { get => GetColumnValue<string>(ToPhoneEntityColumn); set => SetColumnValue(ToPhoneEntityColumn, value); }
        /// <summary>
        /// Returning long? lets the property report an absent transaction. Callers must check
        /// HasValue before reading Value, because Value throws InvalidOperationException when
        /// empty.
        /// </summary>
        public long? TransactionId { get => GetColumnValue<long?>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public string TransactionNumber { get => GetColumnValue<string>(TransactionNumberEntityColumn); set => SetColumnValue(TransactionNumberEntityColumn, value); }
        public long? WorkOrderId { get => GetColumnValue<long?>(WorkOrderIdEntityColumn); set => SetColumnValue(WorkOrderIdEntityColumn, value); }
        public string WorkOrderNum { get => GetColumnValue<string>(WorkOrderNumEntityColumn); set => SetColumnValue(WorkOrderNumEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public string WorkstationName { get => GetColumnValue<string>(WorkstationNameEntityColumn); set => SetColumnValue(WorkstationNameEntityColumn, value); }
    }

    public sealed partial class viewSmsTextAudit : viewSmsTextAuditDataRow
    {
        public viewSmsTextAudit(DataRowBuilder builder) : base(builder) { }
    }
}
