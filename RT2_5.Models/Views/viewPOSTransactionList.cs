/*
 * Exposes two long columns of a row, TransactionDetailId and InvGroupId, as properties. Each reads
 * and writes through a static EntityColumn descriptor owned by the sealed subclass.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPOSTransactionListDataRow : Entity
    {
        protected viewPOSTransactionListDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// TransactionDetailId is declared with the extra true argument and InvGroupId is not, so
        /// only the first carries that flag.
        /// </summary>
        public static readonly EntityColumn TransactionDetailIdEntityColumn = new EntityColumn(typeof(viewPOSTransactionList), "TransactionDetailId", typeof(long), true);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewPOSTransactionList), "InvGroupId", typeof(long));
        public long TransactionDetailId { get => GetColumnValue<long>(TransactionDetailIdEntityColumn); set => SetColumnValue(TransactionDetailIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class viewPOSTransactionList : viewPOSTransactionListDataRow
    {
        public viewPOSTransactionList(DataRowBuilder builder) : base(builder) { }
    }
}
