/*
 * Stores one free-text comment row and the ids it can be attached to, and resolves three of those
 * ids to related entities on demand. Column values go through static EntityColumn descriptors and
 * the inherited GetColumnValue and SetColumnValue. The Employee, InvGroup and Workstation
 * properties each build an RdbQuery that matches the related table's id column to this row's
 * value, then fetch the entity through PersistenceManager. Nothing is cached here, so every read
 * builds a new query and calls GetEntity again.
 */
using System;
using System.Data;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class CommentDataRow : Entity
    {
        protected CommentDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Comment), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Comment), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(Comment), "InvGroupId", typeof(long));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(Comment), "WorkstationId", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(Comment), "EmployeeId", typeof(long));
        /// <summary>
        /// TransactionId through TransferId are declared long?, so each can be left without a
        /// value. The getters read them with GetColumnValue&lt;long?&gt; to match.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(Comment), "TransactionId", typeof(long?));
        public static readonly EntityColumn PurchaseOrderIdEntityColumn = new EntityColumn(typeof(Comment), "PurchaseOrderId", typeof(long?));
        public static readonly EntityColumn ReceivingIdEntityColumn = new EntityColumn(typeof(Comment), "ReceivingId", typeof(long?));
        public static readonly EntityColumn TransferIdEntityColumn = new EntityColumn(typeof(Comment), "TransferId", typeof(long?));
        /// <summary>
        /// WorkOrderId is declared long, not long?, so unlike the four ids above its getter returns
        /// a plain long.
        /// </summary>
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(Comment), "WorkOrderId", typeof(long));
        /// <summary>
        /// CreateDate, ModifyDate and TimeStamp are separate DateTime columns. No code here sets or
        /// updates any of them.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(Comment), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(Comment), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(Comment), "TimeStamp", typeof(DateTime));
        /// <summary>
        /// The descriptor and the property both use the column name Comment. The property must stay
        /// on CommentDataRow: C# forbids a member with the same name as its enclosing type, so it
        /// cannot be declared on the sealed Comment class.
        /// </summary>
        public static readonly EntityColumn CommentEntityColumn = new EntityColumn(typeof(Comment), "Comment", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long? TransactionId { get => GetColumnValue<long?>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public long? PurchaseOrderId { get => GetColumnValue<long?>(PurchaseOrderIdEntityColumn); set => SetColumnValue(PurchaseOrderIdEntityColumn, value); }
        public long? ReceivingId { get => GetColumnValue<long?>(ReceivingIdEntityColumn); set => SetColumnValue(ReceivingIdEntityColumn, value); }
        public long? TransferId { get => GetColumnValue<long?>(TransferIdEntityColumn); set => SetColumnValue(TransferIdEntityColumn, value); }
        public long WorkOrderId { get => GetColumnValue<long>(WorkOrderIdEntityColumn); set => SetColumnValue(WorkOrderIdEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public DateTime TimeStamp { get => GetColumnValue<DateTime>(TimeStampEntityColumn); set => SetColumnValue(TimeStampEntityColumn, value); }
        public string Comment { get => GetColumnValue<string>(CommentEntityColumn); set => SetColumnValue(CommentEntityColumn, value); }
    }

    public sealed partial class Comment : CommentDataRow
    {
        public Comment(DataRowBuilder builder) : base(builder) { }

        /// <summary>
        /// Builds an RdbQuery on Employee whose EmployeeDataRow.EmployeeIdEntityColumn equals this
        /// row's EmployeeId and returns what PersistenceManager.GetEntity gives back. Changing
        /// EmployeeId changes the entity returned by the next read.
        /// </summary>
        public Employee Employee =>
            PersistenceManager.GetEntity<Employee>(new RdbQuery(typeof(Employee), EmployeeDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, EmployeeId));

        /// <summary>
        /// Does the same lookup against InvGroup, matching InvGroupDataRow.InvGroupIdEntityColumn
        /// to this row's InvGroupId.
        /// </summary>
        public InvGroup InvGroup =>
            PersistenceManager.GetEntity<InvGroup>(new RdbQuery(typeof(InvGroup), InvGroupDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, InvGroupId));

        /// <summary>
        /// Does the same lookup against Workstation, keyed on this row's WorkstationId.
        /// </summary>
        public Workstation Workstation =>
            PersistenceManager.GetEntity<Workstation>(new RdbQuery(typeof(Workstation), WorkstationDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, WorkstationId));
    }
}
