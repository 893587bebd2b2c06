/*
 * Maps an unpaid-invoice row with an Id, the company and two timestamps as an entity. Each
 * property reads and writes through its static EntityColumn descriptor with the inherited
 * GetColumnValue and SetColumnValue. The sealed QB_UnPaidInvoice only forwards its DataRowBuilder
 * to the base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class QB_UnPaidInvoiceDataRow : Entity
    {
        protected QB_UnPaidInvoiceDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(QB_UnPaidInvoice), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(QB_UnPaidInvoice), "CompanyCode", typeof(long));
        /// <summary>
        /// Both timestamps are declared as non-nullable DateTime, unlike Receiving.ReceiveDateTime,
        /// so getters always hand back a DateTime value.
        /// </summary>
        public static readonly EntityColumn CreateTimeEntityColumn = new EntityColumn(typeof(QB_UnPaidInvoice), "CreateTime", typeof(DateTime));
        /// <summary>
        /// Nothing in this class updates LastUpdatedTime when other columns change. Any caller that
        /// edits a row must set it explicitly.
        /// </summary>
        public static readonly EntityColumn LastUpdatedTimeEntityColumn = new EntityColumn(typeof(QB_UnPaidInvoice), "LastUpdatedTime", typeof(DateTime));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime CreateTime { get => GetColumnValue<DateTime>(CreateTimeEntityColumn); set => SetColumnValue(CreateTimeEntityColumn, value); }
        public DateTime LastUpdatedTime { get => GetColumnValue<DateTime>(LastUpdatedTimeEntityColumn); set => SetColumnValue(LastUpdatedTimeEntityColumn, value); }
    }

    public sealed partial class QB_UnPaidInvoice : QB_UnPaidInvoiceDataRow
    {
        public QB_UnPaidInvoice(DataRowBuilder builder) : base(builder) { }
    }
}
