/*
 * Gives typed access to rows of an audit view with nine columns. Nine static EntityColumn
 * descriptors record each column's name and CLR type. Each property forwards its descriptor to the
 * inherited GetColumnValue or SetColumnValue. The sealed subclass only supplies the public
 * DataRowBuilder constructor that the persistence layer uses to create rows, and all column
 * handling lives in the abstract base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewServicedItemAuditDataRow : Entity
    {
        /// <summary>
        /// The constructor is protected so that only the sealed subclass can create the row.
        /// DataRowBuilder cannot be built by user code, so rows are produced by the table
        /// machinery.
        /// </summary>
        protected viewServicedItemAuditDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column here given the fourth true argument. ServicedItemId, TransactionId
        /// and the other id columns are registered as plain long columns.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "Id", typeof(long), true);
        public static readonly EntityColumn ActionTypeEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "ActionType", typeof(long));
        /// <summary>
        /// CreateDate is the only DateTime column, and the System import exists for it.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "EmployeeId", typeof(long));
        public static readonly EntityColumn IdNumberEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "IdNumber", typeof(string));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "InvGroupId", typeof(long));
        public static readonly EntityColumn ServicedItemIdEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "ServicedItemId", typeof(long));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "TransactionId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewServicedItemAudit), "WorkstationId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long ActionType { get => GetColumnValue<long>(ActionTypeEntityColumn); set => SetColumnValue(ActionTypeEntityColumn, value); }
        /// <summary>
        /// The type argument repeats the DateTime given to the descriptor. The two are stated
        /// separately, so a change to the column's type must update both the descriptor and the
        /// property.
        /// </summary>
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        /// <summary>
        /// IdNumber is the only string column, so it is the only property here whose declared type
        /// can hold null. The long properties cannot return null by their declared type.
        /// </summary>
        public string IdNumber { get => GetColumnValue<string>(IdNumberEntityColumn); set => SetColumnValue(IdNumberEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long ServicedItemId { get => GetColumnValue<long>(ServicedItemIdEntityColumn); set => SetColumnValue(ServicedItemIdEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class viewServicedItemAudit : viewServicedItemAuditDataRow
    {
        public viewServicedItemAudit(DataRowBuilder builder) : base(builder) { }
    }
}
