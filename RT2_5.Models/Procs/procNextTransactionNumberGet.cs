/*
 * Row type with one long column, NextTransactionNumber, reached by a static descriptor owned by
 * procNextTransactionNumberGet.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procNextTransactionNumberGetDataRow : Entity
    {
        protected procNextTransactionNumberGetDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// procNextTransactionNumberGetAndIncrement declares a column with this same name and type;
        /// each descriptor names its own owner class, so the two are separate descriptors even
        /// though they look alike.
        /// </summary>
        public static readonly EntityColumn NextTransactionNumberEntityColumn = new EntityColumn(typeof(procNextTransactionNumberGet), "NextTransactionNumber", typeof(long));
        public long NextTransactionNumber { get => GetColumnValue<long>(NextTransactionNumberEntityColumn); set => SetColumnValue(NextTransactionNumberEntityColumn, value); }
    }

    public sealed partial class procNextTransactionNumberGet : procNextTransactionNumberGetDataRow
    {
        public procNextTransactionNumberGet(DataRowBuilder builder) : base(builder) { }
    }
}
