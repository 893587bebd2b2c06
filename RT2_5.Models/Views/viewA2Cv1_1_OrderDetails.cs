/*
 * Maps rows of the viewA2Cv1_1_OrderDetails view into typed properties, using the same
 * EntityColumn-plus-property shape as the table classes. Each row carries order-level columns
 * (ids, statuses, timestamps, shipping and billing names and addresses, subtotal, tax, shipping
 * and total) next to item-level columns (product and variant ids, price, quantity, tax, shipped
 * quantity, variant name, SKU, sizes and color) and web customer fields. Only A2COrderItemId gets
 * the trailing true argument. Web-side ids are strings; the A2C and Rt ids are long or long?;
 * money and quantities are decimal; and the two web timestamps are DateTime?.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewA2Cv1_1_OrderDetailsDataRow : Entity
    {
        /// <summary>
        /// The constructor is protected, so only the sealed viewA2Cv1_1_OrderDetails constructs it,
        /// and the builder goes straight to Entity.
        /// </summary>
        protected viewA2Cv1_1_OrderDetailsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// A2CCustomerId is long?, unlike A2COrderId, so the type allows a row with no customer id.
        /// Callers must check HasValue.
        /// </summary>
        public static readonly EntityColumn A2CCustomerIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "A2CCustomerId", typeof(long?));
        public static readonly EntityColumn A2COrderIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "A2COrderId", typeof(long));
        /// <summary>
        /// A2COrderItemId is the one column here given the trailing true argument; A2COrderId is
        /// not.
        /// </summary>
        public static readonly EntityColumn A2COrderItemIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "A2COrderItemId", typeof(long), true);
        /// <summary>
        /// Api2CartCredId and WebStoreProviderId are non-nullable longs, so every row yields a
        /// number for each.
        /// </summary>
        public static readonly EntityColumn Api2CartCredIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "Api2CartCredId", typeof(long));
        /// <summary>
        /// Status, FinancialStatus and FulfillmentStatus are three separate strings, and nothing in
        /// this class relates or validates them.
        /// </summary>
        public static readonly EntityColumn StatusEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "Status", typeof(string));
        /// <summary>
        /// WebCreateAt and WebModifiedAt are DateTime?, so either can be null. In WebModifiedAt -
        /// WebCreateAt, the lifted operator yields a null TimeSpan? if either side is null.
        /// </summary>
        public static readonly EntityColumn WebCreateAtEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "WebCreateAt", typeof(DateTime?));
        public static readonly EntityColumn WebStoreProviderIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "WebStoreProviderId", typeof(long));
        /// <summary>
        /// WebId and OrderId are strings, not numbers. As strings, "10" sorts before "9", so if
        /// they hold digits, compare parsed values when numeric order matters.
        /// </summary>
        public static readonly EntityColumn WebIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "WebId", typeof(string));
        public static readonly EntityColumn OrderIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "OrderId", typeof(string));
        public static readonly EntityColumn WebModifiedAtEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "WebModifiedAt", typeof(DateTime?));
        /// <summary>
        /// ShippingFirstName through ShippingZip are all strings. As a string, ShippingZip keeps
        /// any leading zeros that a numeric type would drop.
        /// </summary>
        public static readonly EntityColumn ShippingFirstNameEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "ShippingFirstName", typeof(string));
        public static readonly EntityColumn ShippingLastNameEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "ShippingLastName", typeof(string));
        public static readonly EntityColumn ShippingAddress1EntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "ShippingAddress1", typeof(string));
        public static readonly EntityColumn ShippingAddress2EntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "ShippingAddress2", typeof(string));
        public static readonly EntityColumn ShippingCityEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "ShippingCity", typeof(string));
        public static readonly EntityColumn ShippingStateEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "ShippingState", typeof(string));
        public static readonly EntityColumn ShippingZipEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "ShippingZip", typeof(string));
        /// <summary>
        /// The billing columns mirror the shipping ones field for field. The two sets are
        /// independent, and neither falls back to the other here.
        /// </summary>
        public static readonly EntityColumn BillingFirstNameEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "BillingFirstName", typeof(string));
        public static readonly EntityColumn BillingLastNameEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "BillingLastName", typeof(string));
        public static readonly EntityColumn BillingAddress1EntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "BillingAddress1", typeof(string));
        public static readonly EntityColumn BillingAddress2EntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "BillingAddress2", typeof(string));
        public static readonly EntityColumn BillingCityEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "BillingCity", typeof(string));
        public static readonly EntityColumn BillingStateEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "BillingState", typeof(string));
        public static readonly EntityColumn BillingZipEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "BillingZip", typeof(string));
        /// <summary>
        /// OrderSubTotal, OrderTax, OrderTotal and ShippingTotal are decimal, which keeps cent
        /// amounts exact. For example, 0.10m + 0.20m equals 0.30m exactly, where double gives
        /// 0.30000000000000004.
        /// </summary>
        public static readonly EntityColumn OrderSubTotalEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "OrderSubTotal", typeof(decimal));
        public static readonly EntityColumn OrderTaxEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "OrderTax", typeof(decimal));
        public static readonly EntityColumn OrderTotalEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "OrderTotal", typeof(decimal));
        public static readonly EntityColumn ShippingTotalEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "ShippingTotal", typeof(decimal));
        public static readonly EntityColumn FinancialStatusEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "FinancialStatus", typeof(string));
        public static readonly EntityColumn FulfillmentStatusEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "FulfillmentStatus", typeof(string));
        /// <summary>
        /// WebOrderProductId, WebProductId and WebVariantId are strings, while A2CProductId and
        /// A2CVariantId are long?, so matching across them needs both conversion and a null check.
        /// </summary>
        public static readonly EntityColumn WebOrderProductIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "WebOrderProductId", typeof(string));
        public static readonly EntityColumn WebProductIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "WebProductId", typeof(string));
        /// <summary>
        /// A2CProductId is long?, so a row can carry a WebProductId while this value is null.
        /// </summary>
        public static readonly EntityColumn A2CProductIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "A2CProductId", typeof(long?));
        public static readonly EntityColumn WebVariantIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "WebVariantId", typeof(string));
        public static readonly EntityColumn A2CVariantIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "A2CVariantId", typeof(long?));
        /// <summary>
        /// UnitPrice and Quantity are decimal, so fractional quantities such as 1.5 are
        /// representable. Nothing here multiplies them, and ItemPriceExtWTax is read from the row
        /// rather than computed.
        /// </summary>
        public static readonly EntityColumn UnitPriceEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "UnitPrice", typeof(decimal));
        public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "Quantity", typeof(decimal));
        public static readonly EntityColumn ItemPriceExtWTaxEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "ItemPriceExtWTax", typeof(decimal));
        /// <summary>
        /// ItemTaxPercent and ItemTaxAmount are both stored values. This class does not derive one
        /// from the other, so changing one is not reflected in the other.
        /// </summary>
        public static readonly EntityColumn ItemTaxPercentEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "ItemTaxPercent", typeof(decimal));
        public static readonly EntityColumn ItemTaxAmountEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "ItemTaxAmount", typeof(decimal));
        /// <summary>
        /// ShippedQty is a decimal like Quantity, and no rule here keeps it at or below Quantity.
        /// </summary>
        public static readonly EntityColumn ShippedQtyEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "ShippedQty", typeof(decimal));
        /// <summary>
        /// VariantName, VariantSku, Size1, Size2 and Color are plain strings with no link in this
        /// class to the variant id columns.
        /// </summary>
        public static readonly EntityColumn VariantNameEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "VariantName", typeof(string));
        public static readonly EntityColumn VariantSkuEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "VariantSku", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "Size2", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "Color", typeof(string));
        /// <summary>
        /// RtProductId is long?, separate from A2CProductId, and either can be null independently
        /// of the other.
        /// </summary>
        public static readonly EntityColumn RtProductIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "RtProductId", typeof(long?));
        /// <summary>
        /// WebCustomerId is a string while A2CCustomerId is long?, so the two cannot be compared
        /// without conversion.
        /// </summary>
        public static readonly EntityColumn WebCustomerIdEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "WebCustomerId", typeof(string));
        /// <summary>
        /// WebCustomerEmail is a plain string, and no format check is made in this class.
        /// </summary>
        public static readonly EntityColumn WebCustomerEmailEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "WebCustomerEmail", typeof(string));
        public static readonly EntityColumn WebCustomerFirstNameEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "WebCustomerFirstName", typeof(string));
        public static readonly EntityColumn WebCustomerLastNameEntityColumn = new EntityColumn(typeof(viewA2Cv1_1_OrderDetails), "WebCustomerLastName", typeof(string));
        /// <summary>
        /// Each property pairs with the field that has the same prefix and uses that field's CLR
        /// type. Changing one without the other makes GetColumnValue ask for a type the column does
        /// not declare.
        /// </summary>
        public long? A2CCustomerId { get => GetColumnValue<long?>(A2CCustomerIdEntityColumn); set => SetColumnValue(A2CCustomerIdEntityColumn, value); }
        /// <summary>
        /// This is a plain long, so unlike A2CCustomerId above it has no null state.
        /// </summary>
        public long A2COrderId { get => GetColumnValue<long>(A2COrderIdEntityColumn); set => SetColumnValue(A2COrderIdEntityColumn, value); }
        public long A2COrderItemId { get => GetColumnValue<long>(A2COrderItemIdEntityColumn); set => SetColumnValue(A2COrderItemIdEntityColumn, value); }
        public long Api2CartCredId { get => GetColumnValue<long>(Api2CartCredIdEntityColumn); set => SetColumnValue(Api2CartCredIdEntityColumn, value); }
        public string Status { get => GetColumnValue<string>(StatusEntityColumn); set => SetColumnValue(StatusEntityColumn, value); }
        /// <summary>
        /// Check HasValue before reading .Value, because reading .Value on a null DateTime? throws
        /// InvalidOperationException.
        /// </summary>
        public DateTime? WebCreateAt { get => GetColumnValue<DateTime?>(WebCreateAtEntityColumn); set => SetColumnValue(WebCreateAtEntityColumn, value); }
        public long WebStoreProviderId { get => GetColumnValue<long>(WebStoreProviderIdEntityColumn); set => SetColumnValue(WebStoreProviderIdEntityColumn, value); }
        public string WebId { get => GetColumnValue<string>(WebIdEntityColumn); set => SetColumnValue(WebIdEntityColumn, value); }
        public string OrderId { get => GetColumnValue<string>(OrderIdEntityColumn); set => SetColumnValue(OrderIdEntityColumn, value); }
        public DateTime? WebModifiedAt { get => GetColumnValue<DateTime?>(WebModifiedAtEntityColumn); set => SetColumnValue(WebModifiedAtEntityColumn, value); }
        public string ShippingFirstName { get => GetColumnValue<string>(ShippingFirstNameEntityColumn); set => SetColumnValue(ShippingFirstNameEntityColumn, value); }
        public string ShippingLastName { get => GetColumnValue<string>(ShippingLastNameEntityColumn); set => SetColumnValue(ShippingLastNameEntityColumn, value); }
        public string ShippingAddress1 { get => GetColumnValue<string>(ShippingAddress1EntityColumn); set => SetColumnValue(ShippingAddress1EntityColumn, value); }
        public string ShippingAddress2 { get => GetColumnValue<string>(ShippingAddress2EntityColumn); set => SetColumnValue(ShippingAddress2EntityColumn, value); }
        public string ShippingCity { get => GetColumnValue<string>(ShippingCityEntityColumn); set => SetColumnValue(ShippingCityEntityColumn, value); }
        public string ShippingState { get => GetColumnValue<string>(ShippingStateEntityColumn); set => SetColumnValue(ShippingStateEntityColumn, value); }
        public string ShippingZip { get => GetColumnValue<string>(ShippingZipEntityColumn); set => SetColumnValue(ShippingZipEntityColumn, value); }
        public string BillingFirstName { get => GetColumnValue<string>(BillingFirstNameEntityColumn); set => SetColumnValue(BillingFirstNameEntityColumn, value); }
        public string BillingLastName { get => GetColumnValue<string>(BillingLastNameEntityColumn); set => SetColumnValue(BillingLastNameEntityColumn, value); }
        public string BillingAddress1 { get => GetColumnValue<string>(BillingAddress1EntityColumn); set => SetColumnValue(BillingAddress1EntityColumn, value); }
        public string BillingAddress2 { get => GetColumnValue<string>(BillingAddress2EntityColumn); set => SetColumnValue(BillingAddress2EntityColumn, value); }
        public string BillingCity { get => GetColumnValue<string>(BillingCityEntityColumn); set => SetColumnValue(BillingCityEntityColumn, value); }
        public string BillingState { get => GetColumnValue<string>(BillingStateEntityColumn); set => SetColumnValue(BillingStateEntityColumn, value); }
        public string BillingZip { get => GetColumnValue<string>(BillingZipEntityColumn); set => SetColumnValue(BillingZipEntityColumn, value); }
        /// <summary>
        /// No arithmetic in this class links OrderSubTotal, OrderTax, ShippingTotal and OrderTotal,
        /// so nothing here ensures that the first three add up to OrderTotal.
        /// </summary>
        public decimal OrderSubTotal { get => GetColumnValue<decimal>(OrderSubTotalEntityColumn); set => SetColumnValue(OrderSubTotalEntityColumn, value); }
        public decimal OrderTax { get => GetColumnValue<decimal>(OrderTaxEntityColumn); set => SetColumnValue(OrderTaxEntityColumn, value); }
        public decimal OrderTotal { get => GetColumnValue<decimal>(OrderTotalEntityColumn); set => SetColumnValue(OrderTotalEntityColumn, value); }
        public decimal ShippingTotal { get => GetColumnValue<decimal>(ShippingTotalEntityColumn); set => SetColumnValue(ShippingTotalEntityColumn, value); }
        /// <summary>
        /// FinancialStatus and FulfillmentStatus come back as strings, so an ordinal comparison
        /// against them is case-sensitive unless callers choose a case-insensitive
        /// StringComparison.
        /// </summary>
        public string FinancialStatus { get => GetColumnValue<string>(FinancialStatusEntityColumn); set => SetColumnValue(FinancialStatusEntityColumn, value); }
        public string FulfillmentStatus { get => GetColumnValue<string>(FulfillmentStatusEntityColumn); set => SetColumnValue(FulfillmentStatusEntityColumn, value); }
        public string WebOrderProductId { get => GetColumnValue<string>(WebOrderProductIdEntityColumn); set => SetColumnValue(WebOrderProductIdEntityColumn, value); }
        public string WebProductId { get => GetColumnValue<string>(WebProductIdEntityColumn); set => SetColumnValue(WebProductIdEntityColumn, value); }
        /// <summary>
        /// Null-check before use: A2CProductId.GetValueOrDefault() would turn a missing id into 0.
        /// </summary>
        public long? A2CProductId { get => GetColumnValue<long?>(A2CProductIdEntityColumn); set => SetColumnValue(A2CProductIdEntityColumn, value); }
        public string WebVariantId { get => GetColumnValue<string>(WebVariantIdEntityColumn); set => SetColumnValue(WebVariantIdEntityColumn, value); }
        public long? A2CVariantId { get => GetColumnValue<long?>(A2CVariantIdEntityColumn); set => SetColumnValue(A2CVariantIdEntityColumn, value); }
        public decimal UnitPrice { get => GetColumnValue<decimal>(UnitPriceEntityColumn); set => SetColumnValue(UnitPriceEntityColumn, value); }
        /// <summary>
        /// Decimal multiplication keeps the combined scale; for example, Quantity 1.5 times
        /// UnitPrice 4.00 gives 6.000.
        /// </summary>
        public decimal Quantity { get => GetColumnValue<decimal>(QuantityEntityColumn); set => SetColumnValue(QuantityEntityColumn, value); }
        public decimal ItemPriceExtWTax { get => GetColumnValue<decimal>(ItemPriceExtWTaxEntityColumn); set => SetColumnValue(ItemPriceExtWTaxEntityColumn, value); }
        public decimal ItemTaxPercent { get => GetColumnValue<decimal>(ItemTaxPercentEntityColumn); set => SetColumnValue(ItemTaxPercentEntityColumn, value); }
        public decimal ItemTaxAmount { get => GetColumnValue<decimal>(ItemTaxAmountEntityColumn); set => SetColumnValue(ItemTaxAmountEntityColumn, value); }
        /// <summary>
        /// ShippedQty and Quantity are both decimal, so they compare directly without conversion.
        /// </summary>
        public decimal ShippedQty { get => GetColumnValue<decimal>(ShippedQtyEntityColumn); set => SetColumnValue(ShippedQtyEntityColumn, value); }
        public string VariantName { get => GetColumnValue<string>(VariantNameEntityColumn); set => SetColumnValue(VariantNameEntityColumn, value); }
        public string VariantSku { get => GetColumnValue<string>(VariantSkuEntityColumn); set => SetColumnValue(VariantSkuEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public long? RtProductId { get => GetColumnValue<long?>(RtProductIdEntityColumn); set => SetColumnValue(RtProductIdEntityColumn, value); }
        public string WebCustomerId { get => GetColumnValue<string>(WebCustomerIdEntityColumn); set => SetColumnValue(WebCustomerIdEntityColumn, value); }
        public string WebCustomerEmail { get => GetColumnValue<string>(WebCustomerEmailEntityColumn); set => SetColumnValue(WebCustomerEmailEntityColumn, value); }
        public string WebCustomerFirstName { get => GetColumnValue<string>(WebCustomerFirstNameEntityColumn); set => SetColumnValue(WebCustomerFirstNameEntityColumn, value); }
        public string WebCustomerLastName { get => GetColumnValue<string>(WebCustomerLastNameEntityColumn); set => SetColumnValue(WebCustomerLastNameEntityColumn, value); }
    }

    public sealed partial class viewA2Cv1_1_OrderDetails : viewA2Cv1_1_OrderDetailsDataRow
    {
        /// <summary>
        /// The sealed class only passes the builder to the base, so every column of the view is
        /// defined in viewA2Cv1_1_OrderDetailsDataRow.
        /// </summary>
        public viewA2Cv1_1_OrderDetails(DataRowBuilder builder) : base(builder) { }
    }
}
