/*
 * Maps one purchase-order line, carrying header fields, product fields and quantities, onto typed
 * properties via IdeaBlade.Persistence. The abstract DataRow base declares a static EntityColumn
 * for each column and a property pair that reads with GetColumnValue<T> and writes with
 * SetColumnValue. The sealed subclass is the concrete type that every descriptor names and the
 * only public way to construct a row. No property computes a value; each one returns what the row
 * holds.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPurchaseOrdersFullDetailDataRow : Entity
    {
        protected viewPurchaseOrdersFullDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// None of the descriptors in this class is built with the extra true argument that marks
        /// Id in the other classes.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "CompanyCode", typeof(long));
        /// <summary>
        /// POId and PurchaseOrderDetailId are two separate long columns. Each property reads only
        /// its own column.
        /// </summary>
        public static readonly EntityColumn POIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POId", typeof(long));
        public static readonly EntityColumn PONumberEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "PONumber", typeof(string));
        /// <summary>
        /// POOrderDate is a non-nullable DateTime, which is why System is imported.
        /// </summary>
        public static readonly EntityColumn POOrderDateEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "POOrderDate", typeof(DateTime));
        public static readonly EntityColumn ReferenceNumberEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "ReferenceNumber", typeof(string));
        public static readonly EntityColumn SeasonCodeEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "SeasonCode", typeof(string));
        /// <summary>
        /// OrderQuantity and QuantityReceived are both decimal. No remaining quantity is derived
        /// from them here; a caller wanting one must subtract the two itself.
        /// </summary>
        public static readonly EntityColumn OrderQuantityEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "OrderQuantity", typeof(decimal));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "ProductId", typeof(long));
        public static readonly EntityColumn PurchaseOrderDetailIdEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "PurchaseOrderDetailId", typeof(long));
        public static readonly EntityColumn QuantityReceivedEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "QuantityReceived", typeof(decimal));
        /// <summary>
        /// UnitCost is a decimal. No line total combining it with a quantity is computed in this
        /// class.
        /// </summary>
        public static readonly EntityColumn UnitCostEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "UnitCost", typeof(decimal));
        /// <summary>
        /// Sku, Description, Size1, Size2 and Color are string columns that use the same names as
        /// the product columns in viewProductsForTransfer.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "Sku", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "Description", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "Size2", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "Color", typeof(string));
        /// <summary>
        /// Notes1 and Notes2 are two independent string columns.
        /// </summary>
        public static readonly EntityColumn Notes1EntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "Notes1", typeof(string));
        public static readonly EntityColumn Notes2EntityColumn = new EntityColumn(typeof(viewPurchaseOrdersFullDetail), "Notes2", typeof(string));
        /// <summary>
        /// Each property passes its own descriptor to both accessors, with T matching the
        /// descriptor's type. Here that is long for CompanyCode.
        /// </summary>
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long POId { get => GetColumnValue<long>(POIdEntityColumn); set => SetColumnValue(POIdEntityColumn, value); }
        public string PONumber { get => GetColumnValue<string>(PONumberEntityColumn); set => SetColumnValue(PONumberEntityColumn, value); }
        public DateTime POOrderDate { get => GetColumnValue<DateTime>(POOrderDateEntityColumn); set => SetColumnValue(POOrderDateEntityColumn, value); }
        public string ReferenceNumber { get => GetColumnValue<string>(ReferenceNumberEntityColumn); set => SetColumnValue(ReferenceNumberEntityColumn, value); }
        public string SeasonCode { get => GetColumnValue<string>(SeasonCodeEntityColumn); set => SetColumnValue(SeasonCodeEntityColumn, value); }
        /// <summary>
        /// The getter uses decimal, matching the OrderQuantity descriptor, so fractional quantities
        /// come through unchanged.
        /// </summary>
        public decimal OrderQuantity { get => GetColumnValue<decimal>(OrderQuantityEntityColumn); set => SetColumnValue(OrderQuantityEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        /// <summary>
        /// PurchaseOrderDetailId is read from its own column, distinct from POId above.
        /// </summary>
        public long PurchaseOrderDetailId { get => GetColumnValue<long>(PurchaseOrderDetailIdEntityColumn); set => SetColumnValue(PurchaseOrderDetailIdEntityColumn, value); }
        public decimal QuantityReceived { get => GetColumnValue<decimal>(QuantityReceivedEntityColumn); set => SetColumnValue(QuantityReceivedEntityColumn, value); }
        public decimal UnitCost { get => GetColumnValue<decimal>(UnitCostEntityColumn); set => SetColumnValue(UnitCostEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string Notes1 { get => GetColumnValue<string>(Notes1EntityColumn); set => SetColumnValue(Notes1EntityColumn, value); }
        /// <summary>
        /// Notes2 uses its own descriptor. Swapping descriptors between the two Notes properties
        /// would swap the values returned.
        /// </summary>
        public string Notes2 { get => GetColumnValue<string>(Notes2EntityColumn); set => SetColumnValue(Notes2EntityColumn, value); }
    }

    public sealed partial class viewPurchaseOrdersFullDetail : viewPurchaseOrdersFullDetailDataRow
    {
        /// <summary>
        /// Forwards the builder through the base constructor.
        /// </summary>
        public viewPurchaseOrdersFullDetail(DataRowBuilder builder) : base(builder) { }
    }
}
