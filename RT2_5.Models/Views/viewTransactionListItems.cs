/*
 * Gives typed, read-write access to a narrow record with eight columns: detail, transaction,
 * product and group ids, a voided flag, a start date, and status and type strings. An abstract
 * Entity-derived base declares one static EntityColumn descriptor per column, registered against
 * the sealed viewTransactionListItems type, and one property per column that reads through
 * GetColumnValue and writes through SetColumnValue. The sealed subclass only adds a constructor
 * that takes a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransactionListItemsDataRow : Entity
    {
        protected viewTransactionListItemsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// TransactionDetailId is the only descriptor here given a fourth argument of true, which
        /// sets it apart from the other seven columns.
        /// </summary>
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(viewTransactionListItems), "TransactionDetailId", typeof(long), true);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewTransactionListItems), "InvGroupId", typeof(long));
        public static readonly EntityColumn IsVoidedEntityColumn = new EntityColumn(typeof(viewTransactionListItems), "IsVoided", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewTransactionListItems), "ProductId", typeof(long));
        public static readonly EntityColumn StartDateEntityColumn = new EntityColumn(typeof(viewTransactionListItems), "StartDate", typeof(DateTime));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewTransactionListItems), "TransactionId", typeof(long));
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewTransactionListItems), "TransactionStatus", typeof(string));
        public static readonly EntityColumn TransactionTypeEntityColumn = new EntityColumn(typeof(viewTransactionListItems), "TransactionType", typeof(string));
        /// <summary>
        /// Each getter's type argument matches the type declared in its descriptor, all
        /// non-nullable apart from the two strings.
        /// </summary>
        public long TransactionDetailId { get => GetColumnValue<long>(TransactionDetailIdEntityColumn); set => SetColumnValue(TransactionDetailIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public bool IsVoided { get => GetColumnValue<bool>(IsVoidedEntityColumn); set => SetColumnValue(IsVoidedEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public DateTime StartDate { get => GetColumnValue<DateTime>(StartDateEntityColumn); set => SetColumnValue(StartDateEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
        public string TransactionType { get => GetColumnValue<string>(TransactionTypeEntityColumn); set => SetColumnValue(TransactionTypeEntityColumn, value); }
    }

    public sealed partial class viewTransactionListItems : viewTransactionListItemsDataRow
    {
        /// <summary>
        /// Instances come only from this constructor, which passes the builder through to Entity.
        /// </summary>
        public viewTransactionListItems(DataRowBuilder builder) : base(builder) { }
    }
}
