/*
 * Row type with one long NextInvoiceNumber column, laid out like the one on
 * procGetShift4InvoiceNum but registered under this class.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetShift4InvoiceNumAndIncrementDataRow : Entity
    {
        protected procGetShift4InvoiceNumAndIncrementDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The owner passed to this descriptor is this sealed class, which keeps it apart from the
        /// same-named column on procGetShift4InvoiceNum.
        /// </summary>
        public static readonly EntityColumn NextInvoiceNumberEntityColumn = new EntityColumn(typeof(procGetShift4InvoiceNumAndIncrement), "NextInvoiceNumber", typeof(long));
        public long NextInvoiceNumber { get => GetColumnValue<long>(NextInvoiceNumberEntityColumn); set => SetColumnValue(NextInvoiceNumberEntityColumn, value); }
    }

    public sealed partial class procGetShift4InvoiceNumAndIncrement : procGetShift4InvoiceNumAndIncrementDataRow
    {
        public procGetShift4InvoiceNumAndIncrement(DataRowBuilder builder) : base(builder) { }
    }
}
