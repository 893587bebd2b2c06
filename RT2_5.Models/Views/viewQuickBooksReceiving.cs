/*
 * Maps a QuickBooks receiving row, with a long Id and two DateTime columns, onto typed properties.
 * It uses the abstract DataRow base plus sealed subclass pattern on IdeaBlade.Persistence; System
 * is imported for DateTime.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewQuickBooksReceivingDataRow : Entity
    {
        protected viewQuickBooksReceivingDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor in this class built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewQuickBooksReceiving), "Id", typeof(long), true);
        /// <summary>
        /// InvoiceNumModifyDate and ReceiveDateTime are separate non-nullable DateTime columns.
        /// This class neither compares nor orders them.
        /// </summary>
        public static readonly EntityColumn InvoiceNumModifyDateEntityColumn = new EntityColumn(typeof(viewQuickBooksReceiving), "InvoiceNumModifyDate", typeof(DateTime));
        public static readonly EntityColumn ReceiveDateTimeEntityColumn = new EntityColumn(typeof(viewQuickBooksReceiving), "ReceiveDateTime", typeof(DateTime));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public DateTime InvoiceNumModifyDate { get => GetColumnValue<DateTime>(InvoiceNumModifyDateEntityColumn); set => SetColumnValue(InvoiceNumModifyDateEntityColumn, value); }
        public DateTime ReceiveDateTime { get => GetColumnValue<DateTime>(ReceiveDateTimeEntityColumn); set => SetColumnValue(ReceiveDateTimeEntityColumn, value); }
    }

    public sealed partial class viewQuickBooksReceiving : viewQuickBooksReceivingDataRow
    {
        /// <summary>
        /// Forwards the builder to the base constructor.
        /// </summary>
        public viewQuickBooksReceiving(DataRowBuilder builder) : base(builder) { }
    }
}
