/*
 * Maps a goods-receiving row as an entity holding the company, inventory group, vendor, an
 * optional purchase order, invoice and receiving numbers, cost figures and a reversal flag. Each
 * column is read and written through its static EntityColumn descriptor with the inherited
 * GetColumnValue and SetColumnValue. The sealed Receiving class adds five lookups, each building
 * an RdbQuery from one of these columns on every read. Four return a single related entity: the
 * CompanyInfo, InvGroup, PurchaseOrder and Vendor. The fifth returns the POInvoice rows whose
 * ReceivingId equals this row's Id.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class ReceivingDataRow : Entity
    {
        protected ReceivingDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Receiving), "Id", typeof(long), true);
        /// <summary>
        /// CompanyCode feeds the CompanyInfo lookup, which matches it against CompanyInfo's own
        /// CompanyCode column.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Receiving), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(Receiving), "InvGroupId", typeof(long));
        /// <summary>
        /// POId is declared long? and read as long?, so a receiving with no purchase order holds
        /// null. The PurchaseOrder lookup then passes that null straight into its query against
        /// PurchaseOrder's Id column.
        /// </summary>
        public static readonly EntityColumn POIdEntityColumn = new EntityColumn(typeof(Receiving), "POId", typeof(long?));
        /// <summary>
        /// PONum is kept as text beside POId. Nothing here derives one from the other or checks
        /// that they agree.
        /// </summary>
        public static readonly EntityColumn PONumEntityColumn = new EntityColumn(typeof(Receiving), "PONum", typeof(string));
        /// <summary>
        /// DiscountAmount, TotalCost and TotalFreight are stored independently. No code here
        /// computes TotalCost from the other two, so callers must keep them consistent.
        /// </summary>
        public static readonly EntityColumn DiscountAmountEntityColumn = new EntityColumn(typeof(Receiving), "DiscountAmount", typeof(decimal));
        public static readonly EntityColumn InvoiceNumEntityColumn = new EntityColumn(typeof(Receiving), "InvoiceNum", typeof(string));
        /// <summary>
        /// IsReversed is a plain flag. Setting it changes no other column and no related row.
        /// </summary>
        public static readonly EntityColumn IsReversedEntityColumn = new EntityColumn(typeof(Receiving), "IsReversed", typeof(bool));
        /// <summary>
        /// POWorkstationId and ReceiveDateTime are the other nullable columns. Their getters must
        /// stay generic over long? and DateTime? to match their descriptors, or reading a null
        /// would not fit the type.
        /// </summary>
        public static readonly EntityColumn POWorkstationIdEntityColumn = new EntityColumn(typeof(Receiving), "POWorkstationId", typeof(long?));
        public static readonly EntityColumn PrintedNotesEntityColumn = new EntityColumn(typeof(Receiving), "PrintedNotes", typeof(string));
        /// <summary>
        /// A null ReceiveDateTime means no receive time is recorded. Code that needs a date must
        /// check HasValue first.
        /// </summary>
        public static readonly EntityColumn ReceiveDateTimeEntityColumn = new EntityColumn(typeof(Receiving), "ReceiveDateTime", typeof(DateTime?));
        public static readonly EntityColumn ReceivingNumEntityColumn = new EntityColumn(typeof(Receiving), "ReceivingNum", typeof(string));
        public static readonly EntityColumn TotalCostEntityColumn = new EntityColumn(typeof(Receiving), "TotalCost", typeof(decimal));
        public static readonly EntityColumn TotalFreightEntityColumn = new EntityColumn(typeof(Receiving), "TotalFreight", typeof(decimal));
        /// <summary>
        /// VendorId is matched against Vendor's own VendorId column, not a Vendor Id column. The
        /// InvGroup lookup works the same way through InvGroupId.
        /// </summary>
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(Receiving), "VendorId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long? POId { get => GetColumnValue<long?>(POIdEntityColumn); set => SetColumnValue(POIdEntityColumn, value); }
        public string PONum { get => GetColumnValue<string>(PONumEntityColumn); set => SetColumnValue(PONumEntityColumn, value); }
        public decimal DiscountAmount { get => GetColumnValue<decimal>(DiscountAmountEntityColumn); set => SetColumnValue(DiscountAmountEntityColumn, value); }
        public string InvoiceNum { get => GetColumnValue<string>(InvoiceNumEntityColumn); set => SetColumnValue(InvoiceNumEntityColumn, value); }
        public bool IsReversed { get => GetColumnValue<bool>(IsReversedEntityColumn); set => SetColumnValue(IsReversedEntityColumn, value); }
        public long? POWorkstationId { get => GetColumnValue<long?>(POWorkstationIdEntityColumn); set => SetColumnValue(POWorkstationIdEntityColumn, value); }
        public string PrintedNotes { get => GetColumnValue<string>(PrintedNotesEntityColumn); set => SetColumnValue(PrintedNotesEntityColumn, value); }
        public DateTime? ReceiveDateTime { get => GetColumnValue<DateTime?>(ReceiveDateTimeEntityColumn); set => SetColumnValue(ReceiveDateTimeEntityColumn, value); }
        public string ReceivingNum { get => GetColumnValue<string>(ReceivingNumEntityColumn); set => SetColumnValue(ReceivingNumEntityColumn, value); }
        public decimal TotalCost { get => GetColumnValue<decimal>(TotalCostEntityColumn); set => SetColumnValue(TotalCostEntityColumn, value); }
        public decimal TotalFreight { get => GetColumnValue<decimal>(TotalFreightEntityColumn); set => SetColumnValue(TotalFreightEntityColumn, value); }
        public long VendorId { get => GetColumnValue<long>(VendorIdEntityColumn); set => SetColumnValue(VendorIdEntityColumn, value); }
    }

    public sealed partial class Receiving : ReceivingDataRow
    {
        /// <summary>
        /// Only forwards the builder. The lookups below hold no state: each read issues a fresh
        /// query through PersistenceManager, so repeated access inside a loop repeats the lookup.
        /// </summary>
        public Receiving(DataRowBuilder builder) : base(builder) { }

        /// <summary>The CompanyInfo this row's CompanyCode points to, or the null CompanyInfo.</summary>
        public CompanyInfo CompanyInfo => PersistenceManager.GetEntity<CompanyInfo>(new RdbQuery(typeof(CompanyInfo), CompanyInfoDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, CompanyCode));

        /// <summary>The InvGroup this row's InvGroupId points to, or the null InvGroup.</summary>
        public InvGroup InvGroup => PersistenceManager.GetEntity<InvGroup>(new RdbQuery(typeof(InvGroup), InvGroupDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, InvGroupId));

        /// <summary>The PurchaseOrder this row's POId points to, or the null PurchaseOrder.</summary>
        public PurchaseOrder PurchaseOrder => PersistenceManager.GetEntity<PurchaseOrder>(new RdbQuery(typeof(PurchaseOrder), PurchaseOrderDataRow.IdEntityColumn, EntityQueryOp.EQ, POId));

        /// <summary>The Vendor this row's VendorId points to, or the null Vendor.</summary>
        public Vendor Vendor => PersistenceManager.GetEntity<Vendor>(new RdbQuery(typeof(Vendor), VendorDataRow.VendorIdEntityColumn, EntityQueryOp.EQ, VendorId));

        /// <summary>The POInvoice rows whose ReceivingId is this row's Id.</summary>
        public EntityList<POInvoice> POInvoices => PersistenceManager.GetEntities<POInvoice>(new RdbQuery(typeof(POInvoice), POInvoiceDataRow.ReceivingIdEntityColumn, EntityQueryOp.EQ, Id));
    }
}
