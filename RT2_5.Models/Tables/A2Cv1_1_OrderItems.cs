/*
 * Maps a row of the web order line table, with web and local product and variant ids, price,
 * quantity, tax and shipped quantity columns. Properties read and write through static
 * EntityColumn descriptors, and the sealed A2Cv1_1_OrderItems is the concrete type those
 * descriptors name. A2Cv1_1_Order.A2Cv1_1_OrderItemses finds the lines of an order by matching
 * A2COrderId against the order's Id.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class A2Cv1_1_OrderItemsDataRow : Entity
    {
        protected A2Cv1_1_OrderItemsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(A2Cv1_1_OrderItems), "Id", typeof(long), true);
        public static readonly EntityColumn WebStoreProviderIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_OrderItems), "WebStoreProviderId", typeof(long));
        public static readonly EntityColumn Api2CartCredIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_OrderItems), "Api2CartCredId", typeof(long));
        /// <summary>
        /// A2COrderId is long?, so a line may hold no order id. The order-side lookup refers to
        /// this column object directly, so renaming it or changing its type affects that query.
        /// </summary>
        public static readonly EntityColumn A2COrderIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_OrderItems), "A2COrderId", typeof(long?));
        /// <summary>
        /// The web-side ids are strings kept next to the local long? ids. They are separate
        /// columns, and nothing here keeps them in step.
        /// </summary>
        public static readonly EntityColumn WebOrderProductIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_OrderItems), "WebOrderProductId", typeof(string));
        public static readonly EntityColumn WebProductIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_OrderItems), "WebProductId", typeof(string));
        /// <summary>
        /// A2CProductId and A2CVariantId are nullable here, while A2Cv1_1_Variant declares its
        /// A2CProductId as a non-nullable long. A value read here therefore needs unwrapping before
        /// it is compared with a variant's.
        /// </summary>
        public static readonly EntityColumn A2CProductIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_OrderItems), "A2CProductId", typeof(long?));
        public static readonly EntityColumn WebVariantIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_OrderItems), "WebVariantId", typeof(string));
        public static readonly EntityColumn A2CVariantIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_OrderItems), "A2CVariantId", typeof(long?));
        /// <summary>
        /// UnitPrice, Quantity and TotalPrice are stored independently. For example, UnitPrice 2.50
        /// with Quantity 4 does not make this class set TotalPrice to 10.00; TotalPrice keeps
        /// whatever was last assigned.
        /// </summary>
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(A2Cv1_1_OrderItems), "UnitPrice", typeof(decimal));
        /// <summary>
        /// Quantity is a decimal rather than an integer, so fractional amounts such as 1.5 are
        /// accepted.
        /// </summary>
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(A2Cv1_1_OrderItems), "Quantity", typeof(decimal));
        public static readonly EntityColumn TotalPriceEntityColumn = new EntityColumn(typeof(A2Cv1_1_OrderItems), "TotalPrice", typeof(decimal));
        /// <summary>
        /// TaxPercent and TaxAmount are both kept, and neither is computed from the other here.
        /// </summary>
        public static readonly EntityColumn TaxPercentEntityColumn = new EntityColumn(typeof(A2Cv1_1_OrderItems), "TaxPercent", typeof(decimal));
        public static readonly EntityColumn TaxAmountEntityColumn = new EntityColumn(typeof(A2Cv1_1_OrderItems), "TaxAmount", typeof(decimal));
        /// <summary>
        /// ShippedQty is a separate decimal with no check against Quantity in this class.
        /// </summary>
        public static readonly EntityColumn ShippedQtyEntityColumn = new EntityColumn(typeof(A2Cv1_1_OrderItems), "ShippedQty", typeof(decimal));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long WebStoreProviderId { get => GetColumnValue<long>(WebStoreProviderIdEntityColumn); set => SetColumnValue(WebStoreProviderIdEntityColumn, value); }
        public long Api2CartCredId { get => GetColumnValue<long>(Api2CartCredIdEntityColumn); set => SetColumnValue(Api2CartCredIdEntityColumn, value); }
        public long? A2COrderId { get => GetColumnValue<long?>(A2COrderIdEntityColumn); set => SetColumnValue(A2COrderIdEntityColumn, value); }
        public string WebOrderProductId { get => GetColumnValue<string>(WebOrderProductIdEntityColumn); set => SetColumnValue(WebOrderProductIdEntityColumn, value); }
        public string WebProductId { get => GetColumnValue<string>(WebProductIdEntityColumn); set => SetColumnValue(WebProductIdEntityColumn, value); }
        public long? A2CProductId { get => GetColumnValue<long?>(A2CProductIdEntityColumn); set => SetColumnValue(A2CProductIdEntityColumn, value); }
        public string WebVariantId { get => GetColumnValue<string>(WebVariantIdEntityColumn); set => SetColumnValue(WebVariantIdEntityColumn, value); }
        public long? A2CVariantId { get => GetColumnValue<long?>(A2CVariantIdEntityColumn); set => SetColumnValue(A2CVariantIdEntityColumn, value); }
        public decimal UnitPrice { get => GetColumnValue<decimal>(UnitPriceEntityColumn); set => SetColumnValue(UnitPriceEntityColumn, value); }
        public decimal Quantity { get => GetColumnValue<decimal>(QuantityEntityColumn); set => SetColumnValue(QuantityEntityColumn, value); }
        public decimal TotalPrice { get => GetColumnValue<decimal>(TotalPriceEntityColumn); set => SetColumnValue(TotalPriceEntityColumn, value); }
        public decimal TaxPercent { get => GetColumnValue<decimal>(TaxPercentEntityColumn); set => SetColumnValue(TaxPercentEntityColumn, value); }
        public decimal TaxAmount { get => GetColumnValue<decimal>(TaxAmountEntityColumn); set => SetColumnValue(TaxAmountEntityColumn, value); }
        public decimal ShippedQty { get => GetColumnValue<decimal>(ShippedQtyEntityColumn); set => SetColumnValue(ShippedQtyEntityColumn, value); }
    }

    public sealed partial class A2Cv1_1_OrderItems : A2Cv1_1_OrderItemsDataRow
    {
        /// <summary>
        /// This public constructor materialises rows and adds nothing beyond the base.
        /// </summary>
        public A2Cv1_1_OrderItems(DataRowBuilder builder) : base(builder) { }
    }
}
