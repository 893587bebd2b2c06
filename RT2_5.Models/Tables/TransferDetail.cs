/*
 * Maps one TransferDetail row onto an entity. The abstract base declares a static EntityColumn for
 * each column and a typed property that reads and writes through it, and the sealed TransferDetail
 * adds a Product property. Each read of Product builds a fresh RdbQuery that matches
 * ProductDataRow.IdEntityColumn for equality against the current ProductId and passes it to
 * PersistenceManager.GetEntity, so its result follows whatever ProductId holds at that moment.
 * Quantities come in two forms, an int count and a decimal UOM figure, and each form is stored in
 * its own column.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class TransferDetailDataRow : Entity
    {
        protected TransferDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// These static descriptors are shared by every TransferDetail instance. Each property
        /// passes its own descriptor, so pairing a property with a neighbour's descriptor would
        /// read or write the wrong column.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransferDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransferDetail), "CompanyCode", typeof(long));
        public static readonly EntityColumn TransferIdEntityColumn = new EntityColumn(typeof(TransferDetail), "TransferId", typeof(long));
        /// <summary>
        /// The int quantity columns sit beside decimal UOM columns below. The class has no code
        /// that keeps them in step, so setting QtyRequested leaves UOMQtyRequested unchanged.
        /// </summary>
        public static readonly EntityColumn QtyRequestedEntityColumn = new EntityColumn(typeof(TransferDetail), "QtyRequested", typeof(int));
        public static readonly EntityColumn QtyShippedEntityColumn = new EntityColumn(typeof(TransferDetail), "QtyShipped", typeof(int));
        public static readonly EntityColumn QuantityReceivedEntityColumn = new EntityColumn(typeof(TransferDetail), "QuantityReceived", typeof(int));
        public static readonly EntityColumn TransferQuantityEntityColumn = new EntityColumn(typeof(TransferDetail), "TransferQuantity", typeof(int));
        public static readonly EntityColumn UOMQtyReceivedEntityColumn = new EntityColumn(typeof(TransferDetail), "UOMQtyReceived", typeof(decimal));
        public static readonly EntityColumn UOMQtyRequestedEntityColumn = new EntityColumn(typeof(TransferDetail), "UOMQtyRequested", typeof(decimal));
        public static readonly EntityColumn UOMQtyShippedEntityColumn = new EntityColumn(typeof(TransferDetail), "UOMQtyShipped", typeof(decimal));
        public static readonly EntityColumn UOMTransferQtyEntityColumn = new EntityColumn(typeof(TransferDetail), "UOMTransferQty", typeof(decimal));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(TransferDetail), "ProductId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long TransferId { get => GetColumnValue<long>(TransferIdEntityColumn); set => SetColumnValue(TransferIdEntityColumn, value); }
        public int QtyRequested { get => GetColumnValue<int>(QtyRequestedEntityColumn); set => SetColumnValue(QtyRequestedEntityColumn, value); }
        public int QtyShipped { get => GetColumnValue<int>(QtyShippedEntityColumn); set => SetColumnValue(QtyShippedEntityColumn, value); }
        public int QuantityReceived { get => GetColumnValue<int>(QuantityReceivedEntityColumn); set => SetColumnValue(QuantityReceivedEntityColumn, value); }
        public int TransferQuantity { get => GetColumnValue<int>(TransferQuantityEntityColumn); set => SetColumnValue(TransferQuantityEntityColumn, value); }
        public decimal UOMQtyReceived { get => GetColumnValue<decimal>(UOMQtyReceivedEntityColumn); set => SetColumnValue(UOMQtyReceivedEntityColumn, value); }
        public decimal UOMQtyRequested { get => GetColumnValue<decimal>(UOMQtyRequestedEntityColumn); set => SetColumnValue(UOMQtyRequestedEntityColumn, value); }
        public decimal UOMQtyShipped { get => GetColumnValue<decimal>(UOMQtyShippedEntityColumn); set => SetColumnValue(UOMQtyShippedEntityColumn, value); }
        public decimal UOMTransferQty { get => GetColumnValue<decimal>(UOMTransferQtyEntityColumn); set => SetColumnValue(UOMTransferQtyEntityColumn, value); }
        /// <summary>
        /// Product filters on this value at each read, so after ProductId changes, the next read of
        /// Product looks up the new id rather than returning an earlier result.
        /// </summary>
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class TransferDetail : TransferDetailDataRow
    {
        /// <summary>
        /// The builder passes straight to the base constructors, and the Product property below
        /// keeps no state of its own.
        /// </summary>
        public TransferDetail(DataRowBuilder builder) : base(builder) { }

        /// <summary>The Product this row's ProductId points to, or the null Product.</summary>
        public Product Product => PersistenceManager.GetEntity<Product>(new RdbQuery(typeof(Product), ProductDataRow.IdEntityColumn, EntityQueryOp.EQ, ProductId));
    }
}
