/*
 * Exposes the three long columns of viewTransactionDetailSpiff as typed properties. None of them
 * is built with the extra true flag that most sibling views give one column. The static
 * descriptors and accessors sit on the abstract base, and the sealed subclass supplies the
 * DataRowBuilder constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransactionDetailSpiffDataRow : Entity
    {
        protected viewTransactionDetailSpiffDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewTransactionDetailSpiff), "InvGroupId", typeof(long));
        /// <summary>
        /// SpiffId and TransactionDetailId are non-nullable long, so every row reports a number for
        /// both.
        /// </summary>
        public static readonly EntityColumn SpiffIdEntityColumn = new EntityColumn(typeof(viewTransactionDetailSpiff), "SpiffId", typeof(long));
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(viewTransactionDetailSpiff), "TransactionDetailId", typeof(long));
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long SpiffId { get => GetColumnValue<long>(SpiffIdEntityColumn); set => SetColumnValue(SpiffIdEntityColumn, value); }
        public long TransactionDetailId { get => GetColumnValue<long>(TransactionDetailIdEntityColumn); set => SetColumnValue(TransactionDetailIdEntityColumn, value); }
    }

    public sealed partial class viewTransactionDetailSpiff : viewTransactionDetailSpiffDataRow
    {
        public viewTransactionDetailSpiff(DataRowBuilder builder) : base(builder) { }
    }
}
