/*
 * Maps a receiving payment row as an entity, with one static descriptor and one typed get/set
 * property per column. All reads and writes go through the Entity base's GetColumnValue and
 * SetColumnValue, and the sealed class adds nothing beyond forwarding its DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ReceivingPaymentDataRow : Entity
    {
        protected ReceivingPaymentDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ReceivingPayment), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReceivingPayment), "CompanyCode", typeof(long));
        public static readonly EntityColumn PaymentTimeStampEntityColumn = new EntityColumn(typeof(ReceivingPayment), "PaymentTimeStamp", typeof(DateTime));
        /// <summary>
        /// QbProcessed is a plain bool column, and this class neither sets nor checks it beyond the
        /// accessor.
        /// </summary>
        public static readonly EntityColumn QbProcessedEntityColumn = new EntityColumn(typeof(ReceivingPayment), "QbProcessed", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// The accessor returns the timestamp exactly as the row holds it, with no time-zone
        /// conversion.
        /// </summary>
        public DateTime PaymentTimeStamp { get => GetColumnValue<DateTime>(PaymentTimeStampEntityColumn); set => SetColumnValue(PaymentTimeStampEntityColumn, value); }
        public bool QbProcessed { get => GetColumnValue<bool>(QbProcessedEntityColumn); set => SetColumnValue(QbProcessedEntityColumn, value); }
    }

    public sealed partial class ReceivingPayment : ReceivingPaymentDataRow
    {
        public ReceivingPayment(DataRowBuilder builder) : base(builder) { }
    }
}
