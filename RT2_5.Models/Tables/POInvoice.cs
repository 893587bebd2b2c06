/*
 * Maps an invoice row tied to a purchase order by PurchaseOrderId and, optionally, to a receiving
 * by a nullable ReceivingId, with free-text notes. Column descriptors are static and shared by
 * every instance, and each property reads and writes its value through the matching descriptor, so
 * the underlying row holds the data.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class POInvoiceDataRow : Entity
    {
        protected POInvoiceDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(POInvoice), "Id", typeof(long), true);
        public static readonly EntityColumn PurchaseOrderIdEntityColumn = new EntityColumn(typeof(POInvoice), "PurchaseOrderId", typeof(long));
        /// <summary>
        /// Typed long?, so ReceivingId can hold null, while PurchaseOrderId is a plain long and
        /// cannot.
        /// </summary>
        public static readonly EntityColumn ReceivingIdEntityColumn = new EntityColumn(typeof(POInvoice), "ReceivingId", typeof(long?));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(POInvoice), "Notes", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long PurchaseOrderId { get => GetColumnValue<long>(PurchaseOrderIdEntityColumn); set => SetColumnValue(PurchaseOrderIdEntityColumn, value); }
        public long? ReceivingId { get => GetColumnValue<long?>(ReceivingIdEntityColumn); set => SetColumnValue(ReceivingIdEntityColumn, value); }
        public string Notes { get => GetColumnValue<string>(NotesEntityColumn); set => SetColumnValue(NotesEntityColumn, value); }
    }

    public sealed partial class POInvoice : POInvoiceDataRow
    {
        public POInvoice(DataRowBuilder builder) : base(builder) { }
    }
}
