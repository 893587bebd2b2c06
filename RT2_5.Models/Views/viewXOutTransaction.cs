/*
 * Typed row of six columns: company, end date, inventory group, optional total discounts,
 * transaction status and workstation. Each property reads or writes its column through the Entity
 * base using the static descriptor registered against the sealed viewXOutTransaction. None of the
 * columns carries the trailing true argument.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewXOutTransactionDataRow : Entity
    {
        protected viewXOutTransactionDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewXOutTransaction), "CompanyCode", typeof(long));
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewXOutTransaction), "EndDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewXOutTransaction), "InvGroupId", typeof(long));
        /// <summary>
        /// TotalDiscounts is decimal?, so a row can hold no discount total.
        /// </summary>
        public static readonly EntityColumn TotalDiscountsEntityColumn = new EntityColumn(typeof(viewXOutTransaction), "TotalDiscounts", typeof(decimal?));
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewXOutTransaction), "TransactionStatus", typeof(string));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewXOutTransaction), "WorkstationId", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        /// <summary>
        /// Adding values with + gives null as soon as one operand is null, so 5.00m + null is null.
        /// Enumerable.Sum over decimal? skips nulls instead, so 5.00 and null sum to 5.00.
        /// </summary>
        public decimal? TotalDiscounts { get => GetColumnValue<decimal?>(TotalDiscountsEntityColumn); set => SetColumnValue(TotalDiscountsEntityColumn, value); }
        /// <summary>
        /// A string column, so callers may receive null.
        /// </summary>
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class viewXOutTransaction : viewXOutTransactionDataRow
    {
        public viewXOutTransaction(DataRowBuilder builder) : base(builder) { }
    }
}
