/*
 * Stores one line of a transaction as a typed entity with ten columns. Each column has a static
 * EntityColumn descriptor shared by all instances and a property that reads or writes through
 * GetColumnValue and SetColumnValue. Other entities in this model reach these rows by key:
 * TransactionCommission looks one up by Id, and TransactionShippingDetail lists them by
 * TransactionId.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class TransactionDetailDataRow : Entity
    {
        protected TransactionDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id alone gets the extra true argument, and TransactionCommission's lookup matches
        /// against this descriptor.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransactionDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransactionDetail), "CompanyCode", typeof(long));
        /// <summary>
        /// PromotionId and SpecialPOId are declared as long, not long?, so their properties cannot
        /// hold null the way TransactionAudit's optional keys can.
        /// </summary>
        public static readonly EntityColumn PromotionIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "PromotionId", typeof(long));
        public static readonly EntityColumn SpecialPOIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "SpecialPOId", typeof(long));
        /// <summary>
        /// TransactionShippingDetail.TransactionDetails filters on this column, so changing a row's
        /// TransactionId changes which shipping rows' lists it can appear in.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "TransactionId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(TransactionDetail), "ProductId", typeof(long));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(TransactionDetail), "Notes", typeof(string));
        /// <summary>
        /// Quantity, UOMQty and UnitPrice are stored independently as decimals; nothing in this
        /// class multiplies or converts between them.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(TransactionDetail), "Quantity", typeof(decimal));
        public static readonly EntityColumn UOMQtyEntityColumn = new EntityColumn(typeof(TransactionDetail), "UOMQty", typeof(decimal));
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(TransactionDetail), "UnitPrice", typeof(decimal));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long PromotionId { get => GetColumnValue<long>(PromotionIdEntityColumn); set => SetColumnValue(PromotionIdEntityColumn, value); }
        public long SpecialPOId { get => GetColumnValue<long>(SpecialPOIdEntityColumn); set => SetColumnValue(SpecialPOIdEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string Notes { get => GetColumnValue<string>(NotesEntityColumn); set => SetColumnValue(NotesEntityColumn, value); }
        public decimal Quantity { get => GetColumnValue<decimal>(QuantityEntityColumn); set => SetColumnValue(QuantityEntityColumn, value); }
        public decimal UOMQty { get => GetColumnValue<decimal>(UOMQtyEntityColumn); set => SetColumnValue(UOMQtyEntityColumn, value); }
        public decimal UnitPrice { get => GetColumnValue<decimal>(UnitPriceEntityColumn); set => SetColumnValue(UnitPriceEntityColumn, value); }
    }

    public sealed partial class TransactionDetail : TransactionDetailDataRow
    {
        /// <summary>
        /// As in the other tables, this sealed subclass only forwards the builder; the properties
        /// are all inherited.
        /// </summary>
        public TransactionDetail(DataRowBuilder builder) : base(builder) { }
    }
}
