/*
 * Row type with one long NextTransactionNumber column, laid out like the one on
 * procNextTransactionNumberGet but with its own descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procNextTransactionNumberGetAndIncrementDataRow : Entity
    {
        protected procNextTransactionNumberGetAndIncrementDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The owner type here is this sealed class; copying the field from the sibling without
        /// changing typeof would leave the descriptor naming procNextTransactionNumberGet as owner.
        /// </summary>
        public static readonly EntityColumn NextTransactionNumberEntityColumn = new EntityColumn(typeof(procNextTransactionNumberGetAndIncrement), "NextTransactionNumber", typeof(long));
        public long NextTransactionNumber { get => GetColumnValue<long>(NextTransactionNumberEntityColumn); set => SetColumnValue(NextTransactionNumberEntityColumn, value); }
    }

    public sealed partial class procNextTransactionNumberGetAndIncrement : procNextTransactionNumberGetAndIncrementDataRow
    {
        public procNextTransactionNumberGetAndIncrement(DataRowBuilder builder) : base(builder) { }
    }
}
