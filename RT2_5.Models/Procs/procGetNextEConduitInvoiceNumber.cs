/*
 * Row type exposing one non-nullable long column, NextInvoice, via a static descriptor and a
 * property wrapping the IdeaBlade accessors.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetNextEConduitInvoiceNumberDataRow : Entity
    {
        protected procGetNextEConduitInvoiceNumberDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The typeof(long) here and the GetColumnValue&lt;long&gt; call below agree; changing only
        /// one would put the descriptor and the property out of step.
        /// </summary>
        public static readonly EntityColumn NextInvoiceEntityColumn = new EntityColumn(typeof(procGetNextEConduitInvoiceNumber), "NextInvoice", typeof(long));
        public long NextInvoice { get => GetColumnValue<long>(NextInvoiceEntityColumn); set => SetColumnValue(NextInvoiceEntityColumn, value); }
    }

    public sealed partial class procGetNextEConduitInvoiceNumber : procGetNextEConduitInvoiceNumberDataRow
    {
        public procGetNextEConduitInvoiceNumber(DataRowBuilder builder) : base(builder) { }
    }
}
