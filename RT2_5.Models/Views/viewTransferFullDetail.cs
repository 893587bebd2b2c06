/*
 * Exposes seventy-five columns from one wide row as typed properties. The columns cover the
 * transfer header, source and destination addresses, product attributes, quantities, costs, lock
 * state and user-defined text. Static EntityColumn descriptors in the abstract Entity base name
 * each column and its CLR type, and each property reads or writes through GetColumnValue or
 * SetColumnValue with its descriptor. The sealed subclass adds only a constructor that forwards
 * the DataRowBuilder. Nothing here derives, validates or relates values, so flags, quantities and
 * money columns come back exactly as stored.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransferFullDetailDataRow : Entity
    {
        protected viewTransferFullDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// CompanyCode and TransferDateTime come before the otherwise alphabetical list. Order has
        /// no effect, because every lookup uses the descriptor object rather than its position.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "CompanyCode", typeof(long));
        /// <summary>
        /// TransferDateTime is declared as nullable DateTime?, while CreateDate and ModifyDate are
        /// plain DateTime. Its property uses GetColumnValue&lt;DateTime?&gt; to match, and the two
        /// declarations must change together.
        /// </summary>
        public static readonly EntityColumn TransferDateTimeEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "TransferDateTime", typeof(DateTime?));
        /// <summary>
        /// AverageCost is one of six decimal money columns, along with FreightCost, Margin, Msrp
        /// and Price. None of them is computed from another here.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "AverageCost", typeof(decimal));
        public static readonly EntityColumn BrandEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Brand", typeof(string));
        public static readonly EntityColumn CategoryNameEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "CategoryName", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Color", typeof(string));
        /// <summary>
        /// CompanyName is text alongside the long CompanyCode, and the class does not tie them
        /// together.
        /// </summary>
        public static readonly EntityColumn CompanyNameEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "CompanyName", typeof(string));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn CreatedByUserEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "CreatedByUser", typeof(string));
        public static readonly EntityColumn DepartmentNameEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "DepartmentName", typeof(string));
        /// <summary>
        /// Description through Description4 are four separate string columns. None falls back to
        /// another when empty.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Description4", typeof(string));
        /// <summary>
        /// The Destination address block (Address1, Address2, City, State, StoreName, Zip) mirrors
        /// the Source block further down, field for field. Adding a field to one side does not add
        /// it to the other.
        /// </summary>
        public static readonly EntityColumn DestinationAddress1EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "DestinationAddress1", typeof(string));
        public static readonly EntityColumn DestinationAddress2EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "DestinationAddress2", typeof(string));
        public static readonly EntityColumn DestinationCityEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "DestinationCity", typeof(string));
        /// <summary>
        /// DestinationInvGroupId and SourceInvGroupId carry an Id suffix. viewTransferDefective
        /// uses DestinationInvGroup and OriginatingInvGroup for its columns, so the names cannot be
        /// copied between the classes.
        /// </summary>
        public static readonly EntityColumn DestinationInvGroupIdEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "DestinationInvGroupId", typeof(long));
        public static readonly EntityColumn DestinationStateEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "DestinationState", typeof(string));
        public static readonly EntityColumn DestinationStoreNameEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "DestinationStoreName", typeof(string));
        public static readonly EntityColumn DestinationZipEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "DestinationZip", typeof(string));
        /// <summary>
        /// EnableSN and EnforceSN are independent bools. Nothing here stops EnforceSN being true
        /// while EnableSN is false.
        /// </summary>
        public static readonly EntityColumn EnableSNEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "EnableSN", typeof(bool));
        public static readonly EntityColumn EnforceSNEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "EnforceSN", typeof(bool));
        public static readonly EntityColumn FreightCostEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "FreightCost", typeof(decimal));
        /// <summary>
        /// IsCanceled, IsDefectiveShipment, IsPOHold, IsReceived and IsShipped are separate flags.
        /// No state ordering is enforced, so for example IsReceived true with IsShipped false is
        /// passed through as stored.
        /// </summary>
        public static readonly EntityColumn IsCanceledEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "IsCanceled", typeof(bool));
        public static readonly EntityColumn IsDefectiveShipmentEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "IsDefectiveShipment", typeof(bool));
        public static readonly EntityColumn IsLockedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "IsLocked", typeof(bool));
        public static readonly EntityColumn IsPOHoldEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "IsPOHold", typeof(bool));
        public static readonly EntityColumn IsReceivedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "IsReceived", typeof(bool));
        public static readonly EntityColumn IsShippedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "IsShipped", typeof(bool));
        /// <summary>
        /// IsUOM is a plain bool flag. No property below switches between the int quantities and
        /// their UOM decimal counterparts based on it.
        /// </summary>
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "IsUOM", typeof(bool));
        /// <summary>
        /// LockedBy and LockedByWorkstationId are nullable longs, and LockedTimestamp is a nullable
        /// DateTime. IsLocked is a non-nullable bool, and the class does not check that the lock
        /// columns agree with it.
        /// </summary>
        public static readonly EntityColumn LockedByEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "LockedBy", typeof(long?));
        public static readonly EntityColumn LockedByWorkstationIdEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "LockedByWorkstationId", typeof(long?));
        public static readonly EntityColumn LockedReasonEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "LockedReason", typeof(string));
        public static readonly EntityColumn LockedTimestampEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "LockedTimestamp", typeof(DateTime?));
        /// <summary>
        /// Margin is read as stored. For example, a row with Price 10 and AverageCost 6 returns
        /// whatever its Margin column holds, not 4 or any ratio.
        /// </summary>
        public static readonly EntityColumn MarginEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Margin", typeof(decimal));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn MsrpEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Msrp", typeof(decimal));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Notes", typeof(string));
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Price", typeof(decimal));
        /// <summary>
        /// ProductId is a long, while Sku and SkuExtended are text columns in the same row.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "ProductId", typeof(long));
        /// <summary>
        /// QtyRequested, QtyShipped, QuantityReceived and TransferQuantity are ints. Each has a
        /// decimal UOM counterpart further down.
        /// </summary>
        public static readonly EntityColumn QtyRequestedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "QtyRequested", typeof(int));
        public static readonly EntityColumn QtyShippedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "QtyShipped", typeof(int));
        /// <summary>
        /// This column is spelled QuantityReceived, not QtyReceived, even though its UOM
        /// counterpart is UOMQtyReceived. The string must keep this exact form.
        /// </summary>
        public static readonly EntityColumn QuantityReceivedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "QuantityReceived", typeof(int));
        /// <summary>
        /// ReceiveTimeStamp and ShipTimeStamp are nullable DateTime?. They sit next to the
        /// ReceivedByUser and ShippedByUser strings, but these are separate columns.
        /// </summary>
        public static readonly EntityColumn ReceiveTimeStampEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "ReceiveTimeStamp", typeof(DateTime?));
        public static readonly EntityColumn ReceivedByUserEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "ReceivedByUser", typeof(string));
        public static readonly EntityColumn ShipTimeStampEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "ShipTimeStamp", typeof(DateTime?));
        public static readonly EntityColumn ShippedByUserEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "ShippedByUser", typeof(string));
        /// <summary>
        /// Size1 and Size2 each have a matching description column, and the four are independent
        /// strings.
        /// </summary>
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Size1", typeof(string));
        public static readonly EntityColumn Size1DescriptionEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Size1Description", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Size2", typeof(string));
        public static readonly EntityColumn Size2DescriptionEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Size2Description", typeof(string));
        /// <summary>
        /// Sku and SkuExtended are separate text columns, and neither is built from the other here.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "SkuExtended", typeof(string));
        public static readonly EntityColumn SourceAddress1EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "SourceAddress1", typeof(string));
        public static readonly EntityColumn SourceAddress2EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "SourceAddress2", typeof(string));
        public static readonly EntityColumn SourceCityEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "SourceCity", typeof(string));
        public static readonly EntityColumn SourceInvGroupIdEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "SourceInvGroupId", typeof(long));
        public static readonly EntityColumn SourceStateEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "SourceState", typeof(string));
        public static readonly EntityColumn SourceStoreNameEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "SourceStoreName", typeof(string));
        public static readonly EntityColumn SourceZipEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "SourceZip", typeof(string));
        public static readonly EntityColumn SubCategoryNameEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "SubCategoryName", typeof(string));
        /// <summary>
        /// No descriptor in this class is given the extra true argument. TransferDetailId is an
        /// ordinary long column declared the same way as the rest.
        /// </summary>
        public static readonly EntityColumn TransferDetailIdEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "TransferDetailId", typeof(long));
        /// <summary>
        /// TransferNum is text, so any numbering format passes through unchanged.
        /// </summary>
        public static readonly EntityColumn TransferNumEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "TransferNum", typeof(string));
        public static readonly EntityColumn TransferQuantityEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "TransferQuantity", typeof(int));
        /// <summary>
        /// The four UOM quantities are decimal, unlike their int counterparts, so they can hold
        /// fractions. For example, UOMQtyShipped can hold 2.5 where QtyShipped holds only whole
        /// numbers.
        /// </summary>
        public static readonly EntityColumn UOMQtyReceivedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "UOMQtyReceived", typeof(decimal));
        public static readonly EntityColumn UOMQtyRequestedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "UOMQtyRequested", typeof(decimal));
        public static readonly EntityColumn UOMQtyShippedEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "UOMQtyShipped", typeof(decimal));
        public static readonly EntityColumn UOMTransferQtyEntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "UOMTransferQty", typeof(decimal));
        /// <summary>
        /// Udf1 through Udf6 are six plain string columns with no typing or meaning enforced here.
        /// </summary>
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Udf1", typeof(string));
        public static readonly EntityColumn Udf2EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Udf2", typeof(string));
        public static readonly EntityColumn Udf3EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Udf3", typeof(string));
        public static readonly EntityColumn Udf4EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Udf4", typeof(string));
        public static readonly EntityColumn Udf5EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Udf5", typeof(string));
        public static readonly EntityColumn Udf6EntityColumn = new EntityColumn(typeof(viewTransferFullDetail), "Udf6", typeof(string));
        /// <summary>
        /// The properties follow the descriptor list. Each accessor must reference its own
        /// descriptor, because a mismatched one compiles but reads or writes another column.
        /// </summary>
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// GetColumnValue&lt;DateTime?&gt; matches the nullable type declared in TransferDateTime's
        /// descriptor.
        /// </summary>
        public DateTime? TransferDateTime { get => GetColumnValue<DateTime?>(TransferDateTimeEntityColumn); set => SetColumnValue(TransferDateTimeEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        public string Brand { get => GetColumnValue<string>(BrandEntityColumn); set => SetColumnValue(BrandEntityColumn, value); }
        public string CategoryName { get => GetColumnValue<string>(CategoryNameEntityColumn); set => SetColumnValue(CategoryNameEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string CompanyName { get => GetColumnValue<string>(CompanyNameEntityColumn); set => SetColumnValue(CompanyNameEntityColumn, value); }
        /// <summary>
        /// CreateDate uses non-nullable DateTime, matching its descriptor. Making it nullable
        /// requires editing both places.
        /// </summary>
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public string CreatedByUser { get => GetColumnValue<string>(CreatedByUserEntityColumn); set => SetColumnValue(CreatedByUserEntityColumn, value); }
        public string DepartmentName { get => GetColumnValue<string>(DepartmentNameEntityColumn); set => SetColumnValue(DepartmentNameEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        public string DestinationAddress1 { get => GetColumnValue<string>(DestinationAddress1EntityColumn); set => SetColumnValue(DestinationAddress1EntityColumn, value); }
        public string DestinationAddress2 { get => GetColumnValue<string>(DestinationAddress2EntityColumn); set => SetColumnValue(DestinationAddress2EntityColumn, value); }
        public string DestinationCity { get => GetColumnValue<string>(DestinationCityEntityColumn); set => SetColumnValue(DestinationCityEntityColumn, value); }
        /// <summary>
        /// DestinationInvGroupId is a long, read from the descriptor spelled with the Id suffix.
        /// </summary>
        public long DestinationInvGroupId { get => GetColumnValue<long>(DestinationInvGroupIdEntityColumn); set => SetColumnValue(DestinationInvGroupIdEntityColumn, value); }
        public string DestinationState { get => GetColumnValue<string>(DestinationStateEntityColumn); set => SetColumnValue(DestinationStateEntityColumn, value); }
        public string DestinationStoreName { get => GetColumnValue<string>(DestinationStoreNameEntityColumn); set => SetColumnValue(DestinationStoreNameEntityColumn, value); }
        public string DestinationZip { get => GetColumnValue<string>(DestinationZipEntityColumn); set => SetColumnValue(DestinationZipEntityColumn, value); }
        /// <summary>
        /// EnableSN and EnforceSN each read their own bool column, and neither property consults
        /// the other.
        /// </summary>
        public bool EnableSN { get => GetColumnValue<bool>(EnableSNEntityColumn); set => SetColumnValue(EnableSNEntityColumn, value); }
        public bool EnforceSN { get => GetColumnValue<bool>(EnforceSNEntityColumn); set => SetColumnValue(EnforceSNEntityColumn, value); }
        public decimal FreightCost { get => GetColumnValue<decimal>(FreightCostEntityColumn); set => SetColumnValue(FreightCostEntityColumn, value); }
        public bool IsCanceled { get => GetColumnValue<bool>(IsCanceledEntityColumn); set => SetColumnValue(IsCanceledEntityColumn, value); }
        public bool IsDefectiveShipment { get => GetColumnValue<bool>(IsDefectiveShipmentEntityColumn); set => SetColumnValue(IsDefectiveShipmentEntityColumn, value); }
        /// <summary>
        /// IsLocked returns the stored flag only. LockedBy, LockedByWorkstationId, LockedReason and
        /// LockedTimestamp are not consulted.
        /// </summary>
        public bool IsLocked { get => GetColumnValue<bool>(IsLockedEntityColumn); set => SetColumnValue(IsLockedEntityColumn, value); }
        public bool IsPOHold { get => GetColumnValue<bool>(IsPOHoldEntityColumn); set => SetColumnValue(IsPOHoldEntityColumn, value); }
        public bool IsReceived { get => GetColumnValue<bool>(IsReceivedEntityColumn); set => SetColumnValue(IsReceivedEntityColumn, value); }
        public bool IsShipped { get => GetColumnValue<bool>(IsShippedEntityColumn); set => SetColumnValue(IsShippedEntityColumn, value); }
        public bool IsUOM { get => GetColumnValue<bool>(IsUOMEntityColumn); set => SetColumnValue(IsUOMEntityColumn, value); }
        /// <summary>
        /// LockedBy and LockedByWorkstationId use long? on both the getter and setter, matching
        /// their descriptors.
        /// </summary>
        public long? LockedBy { get => GetColumnValue<long?>(LockedByEntityColumn); set => SetColumnValue(LockedByEntityColumn, value); }
        public long? LockedByWorkstationId { get => GetColumnValue<long?>(LockedByWorkstationIdEntityColumn); set => SetColumnValue(LockedByWorkstationIdEntityColumn, value); }
        public string LockedReason { get => GetColumnValue<string>(LockedReasonEntityColumn); set => SetColumnValue(LockedReasonEntityColumn, value); }
        /// <summary>
        /// LockedTimestamp is nullable like the ship and receive timestamps.
        /// </summary>
        public DateTime? LockedTimestamp { get => GetColumnValue<DateTime?>(LockedTimestampEntityColumn); set => SetColumnValue(LockedTimestampEntityColumn, value); }
        /// <summary>
        /// Margin has a setter like every other property. Writing it does not change Price or
        /// AverageCost.
        /// </summary>
        public decimal Margin { get => GetColumnValue<decimal>(MarginEntityColumn); set => SetColumnValue(MarginEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public decimal Msrp { get => GetColumnValue<decimal>(MsrpEntityColumn); set => SetColumnValue(MsrpEntityColumn, value); }
        public string Notes { get => GetColumnValue<string>(NotesEntityColumn); set => SetColumnValue(NotesEntityColumn, value); }
        public decimal Price { get => GetColumnValue<decimal>(PriceEntityColumn); set => SetColumnValue(PriceEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        /// <summary>
        /// QtyRequested is typed int and is independent of UOMQtyRequested.
        /// </summary>
        public int QtyRequested { get => GetColumnValue<int>(QtyRequestedEntityColumn); set => SetColumnValue(QtyRequestedEntityColumn, value); }
        public int QtyShipped { get => GetColumnValue<int>(QtyShippedEntityColumn); set => SetColumnValue(QtyShippedEntityColumn, value); }
        /// <summary>
        /// QuantityReceived keeps the longer spelling in both the property name and the descriptor
        /// string.
        /// </summary>
        public int QuantityReceived { get => GetColumnValue<int>(QuantityReceivedEntityColumn); set => SetColumnValue(QuantityReceivedEntityColumn, value); }
        /// <summary>
        /// ReceiveTimeStamp and ShipTimeStamp read nullable values, matching their descriptors.
        /// </summary>
        public DateTime? ReceiveTimeStamp { get => GetColumnValue<DateTime?>(ReceiveTimeStampEntityColumn); set => SetColumnValue(ReceiveTimeStampEntityColumn, value); }
        public string ReceivedByUser { get => GetColumnValue<string>(ReceivedByUserEntityColumn); set => SetColumnValue(ReceivedByUserEntityColumn, value); }
        public DateTime? ShipTimeStamp { get => GetColumnValue<DateTime?>(ShipTimeStampEntityColumn); set => SetColumnValue(ShipTimeStampEntityColumn, value); }
        public string ShippedByUser { get => GetColumnValue<string>(ShippedByUserEntityColumn); set => SetColumnValue(ShippedByUserEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size1Description { get => GetColumnValue<string>(Size1DescriptionEntityColumn); set => SetColumnValue(Size1DescriptionEntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Size2Description { get => GetColumnValue<string>(Size2DescriptionEntityColumn); set => SetColumnValue(Size2DescriptionEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public string SourceAddress1 { get => GetColumnValue<string>(SourceAddress1EntityColumn); set => SetColumnValue(SourceAddress1EntityColumn, value); }
        public string SourceAddress2 { get => GetColumnValue<string>(SourceAddress2EntityColumn); set => SetColumnValue(SourceAddress2EntityColumn, value); }
        public string SourceCity { get => GetColumnValue<string>(SourceCityEntityColumn); set => SetColumnValue(SourceCityEntityColumn, value); }
        /// <summary>
        /// SourceInvGroupId reads a long column that is separate from DestinationInvGroupId. No
        /// check compares the two.
        /// </summary>
        public long SourceInvGroupId { get => GetColumnValue<long>(SourceInvGroupIdEntityColumn); set => SetColumnValue(SourceInvGroupIdEntityColumn, value); }
        public string SourceState { get => GetColumnValue<string>(SourceStateEntityColumn); set => SetColumnValue(SourceStateEntityColumn, value); }
        public string SourceStoreName { get => GetColumnValue<string>(SourceStoreNameEntityColumn); set => SetColumnValue(SourceStoreNameEntityColumn, value); }
        public string SourceZip { get => GetColumnValue<string>(SourceZipEntityColumn); set => SetColumnValue(SourceZipEntityColumn, value); }
        public string SubCategoryName { get => GetColumnValue<string>(SubCategoryNameEntityColumn); set => SetColumnValue(SubCategoryNameEntityColumn, value); }
        /// <summary>
        /// TransferDetailId is a plain long property, declared the same way as any other column.
        /// </summary>
        public long TransferDetailId { get => GetColumnValue<long>(TransferDetailIdEntityColumn); set => SetColumnValue(TransferDetailIdEntityColumn, value); }
        public string TransferNum { get => GetColumnValue<string>(TransferNumEntityColumn); set => SetColumnValue(TransferNumEntityColumn, value); }
        /// <summary>
        /// TransferQuantity is an int alongside the decimal UOMTransferQty. Both are stored
        /// columns, and neither is converted from the other.
        /// </summary>
        public int TransferQuantity { get => GetColumnValue<int>(TransferQuantityEntityColumn); set => SetColumnValue(TransferQuantityEntityColumn, value); }
        /// <summary>
        /// The UOM quantity properties return decimal to match their descriptors, so changing one
        /// to int means editing the descriptor as well.
        /// </summary>
        public decimal UOMQtyReceived { get => GetColumnValue<decimal>(UOMQtyReceivedEntityColumn); set => SetColumnValue(UOMQtyReceivedEntityColumn, value); }
        public decimal UOMQtyRequested { get => GetColumnValue<decimal>(UOMQtyRequestedEntityColumn); set => SetColumnValue(UOMQtyRequestedEntityColumn, value); }
        public decimal UOMQtyShipped { get => GetColumnValue<decimal>(UOMQtyShippedEntityColumn); set => SetColumnValue(UOMQtyShippedEntityColumn, value); }
        /// <summary>
        /// UOMTransferQty is the decimal counterpart to the int TransferQuantity.
        /// </summary>
        public decimal UOMTransferQty { get => GetColumnValue<decimal>(UOMTransferQtyEntityColumn); set => SetColumnValue(UOMTransferQtyEntityColumn, value); }
        public string Udf1 { get => GetColumnValue<string>(Udf1EntityColumn); set => SetColumnValue(Udf1EntityColumn, value); }
        public string Udf2 { get => GetColumnValue<string>(Udf2EntityColumn); set => SetColumnValue(Udf2EntityColumn, value); }
        public string Udf3 { get => GetColumnValue<string>(Udf3EntityColumn); set => SetColumnValue(Udf3EntityColumn, value); }
        public string Udf4 { get => GetColumnValue<string>(Udf4EntityColumn); set => SetColumnValue(Udf4EntityColumn, value); }
        public string Udf5 { get => GetColumnValue<string>(Udf5EntityColumn); set => SetColumnValue(Udf5EntityColumn, value); }
        /// <summary>
        /// Udf6 is the last property. A new column needs a descriptor in the list above plus a
        /// property here in the same form.
        /// </summary>
        public string Udf6 { get => GetColumnValue<string>(Udf6EntityColumn); set => SetColumnValue(Udf6EntityColumn, value); }
    }

    public sealed partial class viewTransferFullDetail : viewTransferFullDetailDataRow
    {
        /// <summary>
        /// The descriptors pass typeof(viewTransferFullDetail), the sealed type. This constructor
        /// only forwards the builder to the protected base constructor.
        /// </summary>
        public viewTransferFullDetail(DataRowBuilder builder) : base(builder) { }
    }
}
