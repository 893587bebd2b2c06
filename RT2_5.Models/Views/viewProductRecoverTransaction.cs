/*
 * Wraps a one-column row as a typed object whose only value is Id, read and written through a
 * static EntityColumn descriptor; the sealed class just passes its DataRowBuilder down to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductRecoverTransactionDataRow : Entity
    {
        protected viewProductRecoverTransactionDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductRecoverTransaction), "Id", typeof(long), true);
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
    }

    public sealed partial class viewProductRecoverTransaction : viewProductRecoverTransactionDataRow
    {
        public viewProductRecoverTransaction(DataRowBuilder builder) : base(builder) { }
    }
}
