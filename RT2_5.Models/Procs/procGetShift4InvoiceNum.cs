/*
 * Row type with one long column, NextInvoiceNumber, accessed through a static descriptor owned by
 * procGetShift4InvoiceNum.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procGetShift4InvoiceNumDataRow : Entity
    {
        protected procGetShift4InvoiceNumDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// procGetShift4InvoiceNumAndIncrement declares a column with the same name and type, but
        /// its descriptor names that other class as owner, so each row class keeps its own.
        /// </summary>
        public static readonly EntityColumn NextInvoiceNumberEntityColumn = new EntityColumn(typeof(procGetShift4InvoiceNum), "NextInvoiceNumber", typeof(long));
        public long NextInvoiceNumber { get => GetColumnValue<long>(NextInvoiceNumberEntityColumn); set => SetColumnValue(NextInvoiceNumberEntityColumn, value); }
    }

    public sealed partial class procGetShift4InvoiceNum : procGetShift4InvoiceNumDataRow
    {
        public procGetShift4InvoiceNum(DataRowBuilder builder) : base(builder) { }
    }
}
