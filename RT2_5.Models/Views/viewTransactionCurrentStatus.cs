/*
 * Exposes the columns of viewTransactionCurrentStatus as typed properties, pairing a long Id (the
 * column given the extra true flag) with a string TransactionStatus. Descriptors and accessors sit
 * on the abstract base; the sealed subclass is constructed from a DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransactionCurrentStatusDataRow : Entity
    {
        protected viewTransactionCurrentStatusDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewTransactionCurrentStatus), "Id", typeof(long), true);
        /// <summary>
        /// TransactionStatus is a string, so comparisons against it are text comparisons, not
        /// numeric ones.
        /// </summary>
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewTransactionCurrentStatus), "TransactionStatus", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
    }

    public sealed partial class viewTransactionCurrentStatus : viewTransactionCurrentStatusDataRow
    {
        public viewTransactionCurrentStatus(DataRowBuilder builder) : base(builder) { }
    }
}
