/*
 * Maps purchase order rows and lets an order reach its related rows. The abstract base declares
 * one static EntityColumn per column and a property that reads or writes that column through the
 * inherited accessors, with nullable values surfacing as DateTime? or long?. The sealed
 * PurchaseOrder adds computed navigation properties. Each one builds an RdbQuery that compares a
 * key value on this row with a column of the related table and passes it to PersistenceManager. No
 * navigation result is cached in this class, so each read makes a fresh GetEntity or GetEntities
 * call.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class PurchaseOrderDataRow : Entity
    {
        protected PurchaseOrderDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column given the extra true argument, and the PurchaseOrderDetails
        /// navigation matches detail rows against this value.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PurchaseOrder), "Id", typeof(long), true);
        /// <summary>
        /// CompanyCode also serves as the key for the CompanyInfo navigation, which compares it
        /// with CompanyInfo's CompanyCode column rather than with an Id column.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(PurchaseOrder), "CompanyCode", typeof(long));
        /// <summary>
        /// PONumber is a string, so order numbers keep any leading zeros or letters. SeasonCode,
        /// ConfirmationNumber, ReferenceNumber, SalesOrderNumber and Terms are likewise free text.
        /// </summary>
        public static readonly EntityColumn PONumberEntityColumn = new EntityColumn(typeof(PurchaseOrder), "PONumber", typeof(string));
        public static readonly EntityColumn SeasonCodeEntityColumn = new EntityColumn(typeof(PurchaseOrder), "SeasonCode", typeof(string));
        /// <summary>
        /// Date columns are declared as DateTime? so the property can report null for an absent
        /// date. CancelAfterDate, CancelledDate, CreateDate, LockedTimeStamp, OrderDate,
        /// PrintedDate, ShipByDate and ShippedOn all follow this.
        /// </summary>
        public static readonly EntityColumn CancelAfterDateEntityColumn = new EntityColumn(typeof(PurchaseOrder), "CancelAfterDate", typeof(DateTime?));
        public static readonly EntityColumn CancelledDateEntityColumn = new EntityColumn(typeof(PurchaseOrder), "CancelledDate", typeof(DateTime?));
        public static readonly EntityColumn CommentEntityColumn = new EntityColumn(typeof(PurchaseOrder), "Comment", typeof(string));
        public static readonly EntityColumn ConfirmationNumberEntityColumn = new EntityColumn(typeof(PurchaseOrder), "ConfirmationNumber", typeof(string));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(PurchaseOrder), "CreateDate", typeof(DateTime?));
        /// <summary>
        /// DestinationInvGroupId, BillToInvGroupId and WarehouseInvGroupId all point into the
        /// InvGroup table. The three InvGroup navigations differ only in which of these values they
        /// compare with InvGroupId.
        /// </summary>
        public static readonly EntityColumn DestinationInvGroupIdEntityColumn = new EntityColumn(typeof(PurchaseOrder), "DestinationInvGroupId", typeof(long));
        /// <summary>
        /// The drop-ship address is split across three plain string columns, and no combined
        /// property exists here.
        /// </summary>
        public static readonly EntityColumn DropShipAddress1EntityColumn = new EntityColumn(typeof(PurchaseOrder), "DropShipAddress1", typeof(string));
        public static readonly EntityColumn DropShipAddress2EntityColumn = new EntityColumn(typeof(PurchaseOrder), "DropShipAddress2", typeof(string));
        public static readonly EntityColumn DropShipCityStateZipEntityColumn = new EntityColumn(typeof(PurchaseOrder), "DropShipCityStateZip", typeof(string));
        /// <summary>
        /// IsLocked, LockedByEmployeeId, LockedByWorkstationId, LockedReason and LockedTimeStamp
        /// together describe a lock, but nothing here ties them together: setting IsLocked leaves
        /// the other four as they were.
        /// </summary>
        public static readonly EntityColumn IsLockedEntityColumn = new EntityColumn(typeof(PurchaseOrder), "IsLocked", typeof(bool));
        /// <summary>
        /// The two locked-by ids are long?, so an absent lock holder can be recorded as null. The
        /// LockedByEmployee and LockedByWorkstation navigations test for that null and skip the
        /// query.
        /// </summary>
        public static readonly EntityColumn LockedByEmployeeIdEntityColumn = new EntityColumn(typeof(PurchaseOrder), "LockedByEmployeeId", typeof(long?));
        public static readonly EntityColumn LockedByWorkstationIdEntityColumn = new EntityColumn(typeof(PurchaseOrder), "LockedByWorkstationId", typeof(long?));
        public static readonly EntityColumn LockedReasonEntityColumn = new EntityColumn(typeof(PurchaseOrder), "LockedReason", typeof(string));
        public static readonly EntityColumn LockedTimeStampEntityColumn = new EntityColumn(typeof(PurchaseOrder), "LockedTimeStamp", typeof(DateTime?));
        public static readonly EntityColumn OrderDateEntityColumn = new EntityColumn(typeof(PurchaseOrder), "OrderDate", typeof(DateTime?));
        /// <summary>
        /// OrderTotal, DiscountAmount and FreightCost are decimal. OrderTotal is a stored column
        /// and is not computed from the details, the discount or the freight in this class.
        /// </summary>
        public static readonly EntityColumn OrderTotalEntityColumn = new EntityColumn(typeof(PurchaseOrder), "OrderTotal", typeof(decimal));
        public static readonly EntityColumn PrintedDateEntityColumn = new EntityColumn(typeof(PurchaseOrder), "PrintedDate", typeof(DateTime?));
        public static readonly EntityColumn ReferenceNumberEntityColumn = new EntityColumn(typeof(PurchaseOrder), "ReferenceNumber", typeof(string));
        public static readonly EntityColumn SalesOrderNumberEntityColumn = new EntityColumn(typeof(PurchaseOrder), "SalesOrderNumber", typeof(string));
        public static readonly EntityColumn ShipByDateEntityColumn = new EntityColumn(typeof(PurchaseOrder), "ShipByDate", typeof(DateTime?));
        /// <summary>
        /// ShipToWarehouse is a stored flag, and no property here chooses between the warehouse and
        /// the drop-ship address based on it.
        /// </summary>
        public static readonly EntityColumn ShipToWarehouseEntityColumn = new EntityColumn(typeof(PurchaseOrder), "ShipToWarehouse", typeof(bool));
        public static readonly EntityColumn ShippedOnEntityColumn = new EntityColumn(typeof(PurchaseOrder), "ShippedOn", typeof(DateTime?));
        public static readonly EntityColumn TermsEntityColumn = new EntityColumn(typeof(PurchaseOrder), "Terms", typeof(string));
        public static readonly EntityColumn BillToInvGroupIdEntityColumn = new EntityColumn(typeof(PurchaseOrder), "BillToInvGroupId", typeof(long));
        /// <summary>
        /// WorkstationId feeds the CreatingWorkstation navigation and is separate from the nullable
        /// LockedByWorkstationId.
        /// </summary>
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(PurchaseOrder), "WorkstationId", typeof(long));
        /// <summary>
        /// OrderStatusId and OrderTypeId are matched against the Id columns of OrderStatus and
        /// OrderType. The other keys are matched against columns named after their tables, such as
        /// InvGroupId or VendorId.
        /// </summary>
        public static readonly EntityColumn OrderStatusIdEntityColumn = new EntityColumn(typeof(PurchaseOrder), "OrderStatusId", typeof(long));
        public static readonly EntityColumn OrderTypeIdEntityColumn = new EntityColumn(typeof(PurchaseOrder), "OrderTypeId", typeof(long));
        /// <summary>
        /// CreatedBy has no Id suffix but still holds an employee key, because POCreatedBy compares
        /// it with EmployeeId.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(PurchaseOrder), "CreatedBy", typeof(long));
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(PurchaseOrder), "VendorId", typeof(long));
        /// <summary>
        /// WarehouseInvGroupId feeds WarehouseInvGroup. Like the other non-nullable keys, it is
        /// always queried, even while it still holds zero.
        /// </summary>
        public static readonly EntityColumn WarehouseInvGroupIdEntityColumn = new EntityColumn(typeof(PurchaseOrder), "WarehouseInvGroupId", typeof(long));
        public static readonly EntityColumn DiscountAmountEntityColumn = new EntityColumn(typeof(PurchaseOrder), "DiscountAmount", typeof(decimal));
        public static readonly EntityColumn FreightCostEntityColumn = new EntityColumn(typeof(PurchaseOrder), "FreightCost", typeof(decimal));
        /// <summary>
        /// Every property below goes straight to its column descriptor above, and none of them
        /// validates, trims or converts values.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string PONumber { get => GetColumnValue<string>(PONumberEntityColumn); set => SetColumnValue(PONumberEntityColumn, value); }
        public string SeasonCode { get => GetColumnValue<string>(SeasonCodeEntityColumn); set => SetColumnValue(SeasonCodeEntityColumn, value); }
        public DateTime? CancelAfterDate { get => GetColumnValue<DateTime?>(CancelAfterDateEntityColumn); set => SetColumnValue(CancelAfterDateEntityColumn, value); }
        public DateTime? CancelledDate { get => GetColumnValue<DateTime?>(CancelledDateEntityColumn); set => SetColumnValue(CancelledDateEntityColumn, value); }
        public string Comment { get => GetColumnValue<string>(CommentEntityColumn); set => SetColumnValue(CommentEntityColumn, value); }
        public string ConfirmationNumber { get => GetColumnValue<string>(ConfirmationNumberEntityColumn); set => SetColumnValue(ConfirmationNumberEntityColumn, value); }
        public DateTime? CreateDate { get => GetColumnValue<DateTime?>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long DestinationInvGroupId { get => GetColumnValue<long>(DestinationInvGroupIdEntityColumn); set => SetColumnValue(DestinationInvGroupIdEntityColumn, value); }
        public string DropShipAddress1 { get => GetColumnValue<string>(DropShipAddress1EntityColumn); set => SetColumnValue(DropShipAddress1EntityColumn, value); }
        public string DropShipAddress2 { get => GetColumnValue<string>(DropShipAddress2EntityColumn); set => SetColumnValue(DropShipAddress2EntityColumn, value); }
        public string DropShipCityStateZip { get => GetColumnValue<string>(DropShipCityStateZipEntityColumn); set => SetColumnValue(DropShipCityStateZipEntityColumn, value); }
        /// <summary>
        /// IsLocked is a non-nullable bool, while the columns naming who holds the lock are
        /// nullable.
        /// </summary>
        public bool IsLocked { get => GetColumnValue<bool>(IsLockedEntityColumn); set => SetColumnValue(IsLockedEntityColumn, value); }
        /// <summary>
        /// A null here makes LockedByEmployee return
        /// PersistenceManager.GetNullEntity&lt;Employee&gt;() without running a query. A non-null
        /// value is unwrapped with .Value for the query.
        /// </summary>
        public long? LockedByEmployeeId { get => GetColumnValue<long?>(LockedByEmployeeIdEntityColumn); set => SetColumnValue(LockedByEmployeeIdEntityColumn, value); }
        public long? LockedByWorkstationId { get => GetColumnValue<long?>(LockedByWorkstationIdEntityColumn); set => SetColumnValue(LockedByWorkstationIdEntityColumn, value); }
        public string LockedReason { get => GetColumnValue<string>(LockedReasonEntityColumn); set => SetColumnValue(LockedReasonEntityColumn, value); }
        public DateTime? LockedTimeStamp { get => GetColumnValue<DateTime?>(LockedTimeStampEntityColumn); set => SetColumnValue(LockedTimeStampEntityColumn, value); }
        public DateTime? OrderDate { get => GetColumnValue<DateTime?>(OrderDateEntityColumn); set => SetColumnValue(OrderDateEntityColumn, value); }
        /// <summary>
        /// OrderTotal is returned as stored, so changing detail quantities or costs does not update
        /// it through this class.
        /// </summary>
        public decimal OrderTotal { get => GetColumnValue<decimal>(OrderTotalEntityColumn); set => SetColumnValue(OrderTotalEntityColumn, value); }
        public DateTime? PrintedDate { get => GetColumnValue<DateTime?>(PrintedDateEntityColumn); set => SetColumnValue(PrintedDateEntityColumn, value); }
        public string ReferenceNumber { get => GetColumnValue<string>(ReferenceNumberEntityColumn); set => SetColumnValue(ReferenceNumberEntityColumn, value); }
        public string SalesOrderNumber { get => GetColumnValue<string>(SalesOrderNumberEntityColumn); set => SetColumnValue(SalesOrderNumberEntityColumn, value); }
        public DateTime? ShipByDate { get => GetColumnValue<DateTime?>(ShipByDateEntityColumn); set => SetColumnValue(ShipByDateEntityColumn, value); }
        public bool ShipToWarehouse { get => GetColumnValue<bool>(ShipToWarehouseEntityColumn); set => SetColumnValue(ShipToWarehouseEntityColumn, value); }
        public DateTime? ShippedOn { get => GetColumnValue<DateTime?>(ShippedOnEntityColumn); set => SetColumnValue(ShippedOnEntityColumn, value); }
        public string Terms { get => GetColumnValue<string>(TermsEntityColumn); set => SetColumnValue(TermsEntityColumn, value); }
        public long BillToInvGroupId { get => GetColumnValue<long>(BillToInvGroupIdEntityColumn); set => SetColumnValue(BillToInvGroupIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public long OrderStatusId { get => GetColumnValue<long>(OrderStatusIdEntityColumn); set => SetColumnValue(OrderStatusIdEntityColumn, value); }
        public long OrderTypeId { get => GetColumnValue<long>(OrderTypeIdEntityColumn); set => SetColumnValue(OrderTypeIdEntityColumn, value); }
        public long CreatedBy { get => GetColumnValue<long>(CreatedByEntityColumn); set => SetColumnValue(CreatedByEntityColumn, value); }
        /// <summary>
        /// The Vendor navigation compares VendorId with VendorDataRow.VendorIdEntityColumn.
        /// </summary>
        public long VendorId { get => GetColumnValue<long>(VendorIdEntityColumn); set => SetColumnValue(VendorIdEntityColumn, value); }
        public long WarehouseInvGroupId { get => GetColumnValue<long>(WarehouseInvGroupIdEntityColumn); set => SetColumnValue(WarehouseInvGroupIdEntityColumn, value); }
        public decimal DiscountAmount { get => GetColumnValue<decimal>(DiscountAmountEntityColumn); set => SetColumnValue(DiscountAmountEntityColumn, value); }
        public decimal FreightCost { get => GetColumnValue<decimal>(FreightCostEntityColumn); set => SetColumnValue(FreightCostEntityColumn, value); }
    }

    public sealed partial class PurchaseOrder : PurchaseOrderDataRow
    {
        /// <summary>
        /// Every navigation below is an expression-bodied property, so reading one twice runs
        /// GetEntity or GetEntities twice against the current key value, and after a key setter
        /// runs the next read follows the new value. Each navigation compares a long with
        /// EntityQueryOp.EQ. Only the two lock navigations guard against a missing key, since only
        /// those keys are nullable. PurchaseOrderDetails works the other way round: it matches
        /// detail rows whose PurchaseOrderId equals this row's Id and returns an EntityList instead
        /// of a single entity.
        /// </summary>
        public PurchaseOrder(DataRowBuilder builder) : base(builder) { }

        /// <summary>The InvGroup this row's BillToInvGroupId points to, or the null InvGroup.</summary>
        public InvGroup BillToInvGroup => PersistenceManager.GetEntity<InvGroup>(new RdbQuery(typeof(InvGroup), InvGroupDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, BillToInvGroupId));

        /// <summary>The CompanyInfo this row's CompanyCode points to, or the null CompanyInfo.</summary>
        public CompanyInfo CompanyInfo => PersistenceManager.GetEntity<CompanyInfo>(new RdbQuery(typeof(CompanyInfo), CompanyInfoDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, CompanyCode));

        /// <summary>The Workstation this row's WorkstationId points to, or the null Workstation.</summary>
        public Workstation CreatingWorkstation => PersistenceManager.GetEntity<Workstation>(new RdbQuery(typeof(Workstation), WorkstationDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, WorkstationId));

        /// <summary>The InvGroup this row's DestinationInvGroupId points to, or the null InvGroup.</summary>
        public InvGroup DestinationInvGroup => PersistenceManager.GetEntity<InvGroup>(new RdbQuery(typeof(InvGroup), InvGroupDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, DestinationInvGroupId));

        /// <summary>The Employee this row's LockedByEmployeeId points to, or the null Employee.</summary>
        public Employee LockedByEmployee => LockedByEmployeeId is null ? PersistenceManager.GetNullEntity<Employee>() : PersistenceManager.GetEntity<Employee>(new RdbQuery(typeof(Employee), EmployeeDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, LockedByEmployeeId.Value));

        /// <summary>The Workstation this row's LockedByWorkstationId points to, or the null Workstation.</summary>
        public Workstation LockedByWorkstation => LockedByWorkstationId is null ? PersistenceManager.GetNullEntity<Workstation>() : PersistenceManager.GetEntity<Workstation>(new RdbQuery(typeof(Workstation), WorkstationDataRow.WorkstationIdEntityColumn, EntityQueryOp.EQ, LockedByWorkstationId.Value));

        /// <summary>The OrderStatus this row's OrderStatusId points to, or the null OrderStatus.</summary>
        public OrderStatus OrderStatus => PersistenceManager.GetEntity<OrderStatus>(new RdbQuery(typeof(OrderStatus), OrderStatusDataRow.IdEntityColumn, EntityQueryOp.EQ, OrderStatusId));

        /// <summary>The OrderType this row's OrderTypeId points to, or the null OrderType.</summary>
        public OrderType OrderType => PersistenceManager.GetEntity<OrderType>(new RdbQuery(typeof(OrderType), OrderTypeDataRow.IdEntityColumn, EntityQueryOp.EQ, OrderTypeId));

        /// <summary>The Employee this row's CreatedBy points to, or the null Employee.</summary>
        public Employee POCreatedBy => PersistenceManager.GetEntity<Employee>(new RdbQuery(typeof(Employee), EmployeeDataRow.EmployeeIdEntityColumn, EntityQueryOp.EQ, CreatedBy));

        /// <summary>The Vendor this row's VendorId points to, or the null Vendor.</summary>
        public Vendor Vendor => PersistenceManager.GetEntity<Vendor>(new RdbQuery(typeof(Vendor), VendorDataRow.VendorIdEntityColumn, EntityQueryOp.EQ, VendorId));

        /// <summary>The InvGroup this row's WarehouseInvGroupId points to, or the null InvGroup.</summary>
        public InvGroup WarehouseInvGroup => PersistenceManager.GetEntity<InvGroup>(new RdbQuery(typeof(InvGroup), InvGroupDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, WarehouseInvGroupId));

        /// <summary>The PurchaseOrderDetail rows whose PurchaseOrderId is this row's Id.</summary>
        public EntityList<PurchaseOrderDetail> PurchaseOrderDetails => PersistenceManager.GetEntities<PurchaseOrderDetail>(new RdbQuery(typeof(PurchaseOrderDetail), PurchaseOrderDetailDataRow.PurchaseOrderIdEntityColumn, EntityQueryOp.EQ, Id));
    }
}
