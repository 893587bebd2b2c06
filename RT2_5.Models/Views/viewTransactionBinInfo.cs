/*
 * Exposes the two long columns of viewTransactionBinInfo as typed properties: PkId, the one built
 * with the extra true flag, and TransactionId. The abstract base holds their static descriptors
 * and accessors, and the sealed subclass supplies the DataRowBuilder constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransactionBinInfoDataRow : Entity
    {
        protected viewTransactionBinInfoDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn PkIdEntityColumn = new EntityColumn(typeof(viewTransactionBinInfo), "PkId", typeof(long), true);
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewTransactionBinInfo), "TransactionId", typeof(long));
        public long PkId { get => GetColumnValue<long>(PkIdEntityColumn); set => SetColumnValue(PkIdEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
    }

    public sealed partial class viewTransactionBinInfo : viewTransactionBinInfoDataRow
    {
        /// <summary>
        /// Adds nothing beyond forwarding the builder to the base.
        /// </summary>
        public viewTransactionBinInfo(DataRowBuilder builder) : base(builder) { }
    }
}
