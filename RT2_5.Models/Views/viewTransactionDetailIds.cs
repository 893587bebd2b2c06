/*
 * Exposes the two long columns of viewTransactionDetailIds as typed properties: Id, built with the
 * extra true flag, and TransactionId. The abstract base holds the static descriptors and the
 * accessors that read and write through them; the sealed subclass supplies the public
 * DataRowBuilder constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransactionDetailIdsDataRow : Entity
    {
        protected viewTransactionDetailIdsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewTransactionDetailIds), "Id", typeof(long), true);
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewTransactionDetailIds), "TransactionId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
    }

    public sealed partial class viewTransactionDetailIds : viewTransactionDetailIdsDataRow
    {
        public viewTransactionDetailIds(DataRowBuilder builder) : base(builder) { }
    }
}
