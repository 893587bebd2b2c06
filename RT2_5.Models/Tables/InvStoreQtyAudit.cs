/*
 * Records one change to a stored product quantity as an audit row managed by an IdeaBlade
 * PersistenceManager. The abstract data-row class declares one static column descriptor per field
 * and a property that reads and writes through it. The sealed class adds two public Create
 * overloads, and both use the private New helper. New builds the entity, takes its Id from the
 * manager and fills the fields the two overloads share. Each overload then fills its own pair of
 * quantity fields and only after that calls AddToManager, so the entity joins the manager with
 * every field it sets already in place.
 */
using System;
using System.Data;
using RT2_5.Models.Interfaces;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class InvStoreQtyAuditDataRow : Entity
    {
        /// <summary>
        /// The System.Data row builder is passed unchanged to the base Entity; new audit rows are
        /// made through Create rather than by calling a constructor directly.
        /// </summary>
        protected InvStoreQtyAuditDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only the Id descriptor passes true as its last argument, and it is the column that the
        /// GenerateId call in New targets.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "InvStoreQtyId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "InvGroupId", typeof(long));
        public static readonly EntityColumn QtyTypeIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "QtyTypeId", typeof(long));
        public static readonly EntityColumn DocTypeEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "DocType", typeof(string));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn IncrementEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "Increment", typeof(bool));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "ProductId", typeof(long));
        public static readonly EntityColumn QuantityChangedEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "QuantityChanged", typeof(int));
        public static readonly EntityColumn UOMQtyChangedEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "UOMQtyChanged", typeof(decimal));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "WorkstationId", typeof(long));
        /// <summary>
        /// ProductVendorId and PurchaseOrderId are the only nullable columns here; New copies
        /// ProductVendorId straight from the caller, null included, and nothing in this file sets
        /// PurchaseOrderId.
        /// </summary>
        public static readonly EntityColumn ProductVendorIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "ProductVendorId", typeof(long?));
        public static readonly EntityColumn PreviousQtyEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "PreviousQty", typeof(int));
        public static readonly EntityColumn UOMPreviousQtyEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "UOMPreviousQty", typeof(decimal));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "EmployeeId", typeof(long));
        public static readonly EntityColumn ReasonIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "ReasonId", typeof(long));
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "AverageCost", typeof(decimal));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn PurchaseOrderIdEntityColumn = new EntityColumn(typeof(InvStoreQtyAudit), "PurchaseOrderId", typeof(long?));
        /// <summary>
        /// Each property reads and writes its value through the matching static descriptor, and the
        /// getter's type argument equals the type named in that descriptor; keep the two in step if
        /// a column's type changes.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvStoreQtyId { get => GetColumnValue<long>(InvStoreQtyIdEntityColumn); set => SetColumnValue(InvStoreQtyIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long QtyTypeId { get => GetColumnValue<long>(QtyTypeIdEntityColumn); set => SetColumnValue(QtyTypeIdEntityColumn, value); }
        public string DocType { get => GetColumnValue<string>(DocTypeEntityColumn); set => SetColumnValue(DocTypeEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        /// <summary>
        /// Increment is stored exactly as the caller passes it; Create does not compare it with the
        /// sign of the quantity.
        /// </summary>
        public bool Increment { get => GetColumnValue<bool>(IncrementEntityColumn); set => SetColumnValue(IncrementEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        /// <summary>
        /// QuantityChanged and PreviousQty hold the whole-unit counts from the int Create overload,
        /// while UOMQtyChanged and UOMPreviousQty hold the decimal counts from the other overload,
        /// so one audit row gets only one pair filled.
        /// </summary>
        public int QuantityChanged { get => GetColumnValue<int>(QuantityChangedEntityColumn); set => SetColumnValue(QuantityChangedEntityColumn, value); }
        public decimal UOMQtyChanged { get => GetColumnValue<decimal>(UOMQtyChangedEntityColumn); set => SetColumnValue(UOMQtyChangedEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public long? ProductVendorId { get => GetColumnValue<long?>(ProductVendorIdEntityColumn); set => SetColumnValue(ProductVendorIdEntityColumn, value); }
        public int PreviousQty { get => GetColumnValue<int>(PreviousQtyEntityColumn); set => SetColumnValue(PreviousQtyEntityColumn, value); }
        public decimal UOMPreviousQty { get => GetColumnValue<decimal>(UOMPreviousQtyEntityColumn); set => SetColumnValue(UOMPreviousQtyEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long ReasonId { get => GetColumnValue<long>(ReasonIdEntityColumn); set => SetColumnValue(ReasonIdEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        public decimal CatalogPrice { get => GetColumnValue<decimal>(CatalogPriceEntityColumn); set => SetColumnValue(CatalogPriceEntityColumn, value); }
        public long? PurchaseOrderId { get => GetColumnValue<long?>(PurchaseOrderIdEntityColumn); set => SetColumnValue(PurchaseOrderIdEntityColumn, value); }
    }

    public sealed partial class InvStoreQtyAudit : InvStoreQtyAuditDataRow
    {
        public InvStoreQtyAudit(DataRowBuilder builder) : base(builder) { }

        /// <summary>A new audit record of a whole-unit quantity change, added to the manager.</summary>
        public static InvStoreQtyAudit Create(PersistenceManager manager, long companyCode, long invGroupId, long workstationId, long productId, long? productVendorId,
            long invStoreQtyId, int quantity, int previousQty, bool increment, long qtyTypeId, long employeeId, long reasonId, string docType,
            decimal averageCost, decimal catalogPrice, ILoggingService logger, string loggingLevel)
        {
            // Shared fields are filled first, then the int pair, and the UOM pair keeps whatever
            // the new entity had. C# picks the overload by argument type: Create(..., 5, 3, ...)
            // with int arguments lands here, while Create(..., 5, 2.5m, ...) goes to the decimal
            // overload because the int 5 converts to decimal implicitly.
            var e = New(manager, companyCode, invGroupId, workstationId, productId, productVendorId, invStoreQtyId, increment, qtyTypeId, employeeId, reasonId, docType, averageCost, catalogPrice);
            e.QuantityChanged = quantity;
            e.PreviousQty = previousQty;
            // AddToManager comes after every field this method sets, so the entity is added
            // already filled in.
            e.AddToManager();
            return e;
        }

        /// <summary>A new audit record of a unit-of-measure (fractional) quantity change, added to the manager.</summary>
        public static InvStoreQtyAudit Create(PersistenceManager manager, long companyCode, long invGroupId, long workstationId, long productId, long? productVendorId,
            long invStoreQtyId, decimal quantity, decimal previousQty, bool increment, long qtyTypeId, long employeeId, long reasonId, string docType,
            decimal averageCost, decimal catalogPrice, ILoggingService logger, string loggingLevel)
        {
            var e = New(manager, companyCode, invGroupId, workstationId, productId, productVendorId, invStoreQtyId, increment, qtyTypeId, employeeId, reasonId, docType, averageCost, catalogPrice);
            // Only the UOM pair is set here; QuantityChanged and PreviousQty stay at the new
            // entity's values, so readers must use the pair that matches the overload that made
            // the row.
            e.UOMQtyChanged = quantity;
            e.UOMPreviousQty = previousQty;
            e.AddToManager();
            return e;
        }

        /// <summary>
        /// Holds the steps that both Create overloads share and does not add the entity to the
        /// manager; each caller does that once its quantity fields are set.
        /// </summary>
        private static InvStoreQtyAudit New(PersistenceManager manager, long companyCode, long invGroupId, long workstationId, long productId, long? productVendorId,
            long invStoreQtyId, bool increment, long qtyTypeId, long employeeId, long reasonId, string docType, decimal averageCost, decimal catalogPrice)
        {
            var e = manager.CreateEntity<InvStoreQtyAudit>();
            // The Id comes from the manager before any other field is set.
            manager.GenerateId(e, IdEntityColumn);
            e.CompanyCode = companyCode;
            e.InvGroupId = invGroupId;
            e.WorkstationId = workstationId;
            e.ProductId = productId;
            e.ProductVendorId = productVendorId;
            e.InvStoreQtyId = invStoreQtyId;
            e.Increment = increment;
            e.QtyTypeId = qtyTypeId;
            e.EmployeeId = employeeId;
            e.ReasonId = reasonId;
            e.DocType = docType;
            e.AverageCost = averageCost;
            e.CatalogPrice = catalogPrice;
            // CreateDate is the local clock time at creation from DateTime.Now, not UTC, and it is
            // set here rather than taken from callers.
            e.CreateDate = DateTime.Now;
            return e;
        }
    }
}
