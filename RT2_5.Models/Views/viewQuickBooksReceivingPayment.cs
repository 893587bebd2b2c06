/*
 * Maps a two-column row onto typed properties. The abstract base holds one shared static
 * EntityColumn for each column, and each property reads and writes its value through that column's
 * descriptor. The sealed class below is the concrete type that the descriptors name, and it is the
 * one built from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewQuickBooksReceivingPaymentDataRow : Entity
    {
        protected viewQuickBooksReceivingPaymentDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column here built with the trailing true argument; PaymentTimeStamp gets
        /// the shorter constructor.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewQuickBooksReceivingPayment), "Id", typeof(long), true);
        public static readonly EntityColumn PaymentTimeStampEntityColumn = new EntityColumn(typeof(viewQuickBooksReceivingPayment), "PaymentTimeStamp", typeof(DateTime));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public DateTime PaymentTimeStamp { get => GetColumnValue<DateTime>(PaymentTimeStampEntityColumn); set => SetColumnValue(PaymentTimeStampEntityColumn, value); }
    }

    public sealed partial class viewQuickBooksReceivingPayment : viewQuickBooksReceivingPaymentDataRow
    {
        public viewQuickBooksReceivingPayment(DataRowBuilder builder) : base(builder) { }
    }
}
