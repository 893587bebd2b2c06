/*
 * Maps purchase order line rows. Each row points to its order through PurchaseOrderId and records
 * a product, the quantities ordered and received, and a unit cost, all accessed through static
 * descriptors and inherited column accessors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class PurchaseOrderDetailDataRow : Entity
    {
        protected PurchaseOrderDetailDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "Id", typeof(long), true);
        /// <summary>
        /// PurchaseOrder.PurchaseOrderDetails queries on this descriptor, so renaming or retyping
        /// it changes which lines an order finds.
        /// </summary>
        public static readonly EntityColumn PurchaseOrderIdEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "PurchaseOrderId", typeof(long));
        /// <summary>
        /// Quantities are decimal rather than integer, so fractional amounts such as 2.5 fit.
        /// QuantityReceived is stored separately and is not derived from OrderQuantity.
        /// </summary>
        public static readonly EntityColumn OrderQuantityEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "OrderQuantity", typeof(decimal));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "ProductId", typeof(long));
        public static readonly EntityColumn QuantityReceivedEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "QuantityReceived", typeof(decimal));
        /// <summary>
        /// No line total is computed in this class: a caller multiplying an OrderQuantity of 3 by a
        /// UnitCost of 4.50 must do so itself to get 13.50.
        /// </summary>
        public static readonly EntityColumn UnitCostEntityColumn = new EntityColumn(typeof(PurchaseOrderDetail), "UnitCost", typeof(decimal));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long PurchaseOrderId { get => GetColumnValue<long>(PurchaseOrderIdEntityColumn); set => SetColumnValue(PurchaseOrderIdEntityColumn, value); }
        public decimal OrderQuantity { get => GetColumnValue<decimal>(OrderQuantityEntityColumn); set => SetColumnValue(OrderQuantityEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public decimal QuantityReceived { get => GetColumnValue<decimal>(QuantityReceivedEntityColumn); set => SetColumnValue(QuantityReceivedEntityColumn, value); }
        public decimal UnitCost { get => GetColumnValue<decimal>(UnitCostEntityColumn); set => SetColumnValue(UnitCostEntityColumn, value); }
    }

    public sealed partial class PurchaseOrderDetail : PurchaseOrderDetailDataRow
    {
        public PurchaseOrderDetail(DataRowBuilder builder) : base(builder) { }
    }
}
