/*
 * Maps an order row with Id, an optional TransactionId and CompanyCode, exposing each as a typed
 * property over the underlying data row.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class Api2Cart_OrderDataRow : Entity
    {
        protected Api2Cart_OrderDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Api2Cart_Order), "Id", typeof(long), true);
        /// <summary>
        /// TransactionId is declared long? here, so a row can carry no transaction. The accessor's
        /// type argument is long? to match, and callers must check HasValue before using the value
        /// as a long.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(Api2Cart_Order), "TransactionId", typeof(long?));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Api2Cart_Order), "CompanyCode", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long? TransactionId { get => GetColumnValue<long?>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class Api2Cart_Order : Api2Cart_OrderDataRow
    {
        public Api2Cart_Order(DataRowBuilder builder) : base(builder) { }
    }
}
