/*
 * Gives typed, read-write access to a record of shipping information for a transaction: bill-to
 * and ship-to addresses, carrier and tracking fields, charges, taxes, item count, weight and cost.
 * An abstract base derived from IdeaBlade's Entity declares one static EntityColumn descriptor per
 * column, registered against the sealed viewTransactionShippingDetail type. Each property reads
 * through GetColumnValue and writes through SetColumnValue with its own descriptor, so values live
 * in the underlying row and not in fields. The sealed subclass only adds a public constructor that
 * takes a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewTransactionShippingDetailDataRow : Entity
    {
        /// <summary>
        /// The protected constructor forwards the builder to Entity and adds no state, so this
        /// class is created only through the sealed subclass.
        /// </summary>
        protected viewTransactionShippingDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor here given a fourth argument of true, which sets it apart from
        /// every other column in this class.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "CompanyCode", typeof(long));
        /// <summary>
        /// TimeStamp and CreateDate are separate non-nullable DateTime columns; neither is derived
        /// from the other here.
        /// </summary>
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "TransactionId", typeof(long));
        /// <summary>
        /// The BillTo columns and the ShipTo columns further down are two parallel sets of six
        /// strings: name, two address lines, city, state and zip. Nothing here copies values from
        /// one set to the other.
        /// </summary>
        public static readonly EntityColumn BillToAddress1EntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "BillToAddress1", typeof(string));
        public static readonly EntityColumn BillToAddress2EntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "BillToAddress2", typeof(string));
        public static readonly EntityColumn BillToCityEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "BillToCity", typeof(string));
        public static readonly EntityColumn BillToNameEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "BillToName", typeof(string));
        public static readonly EntityColumn BillToStateEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "BillToState", typeof(string));
        public static readonly EntityColumn BillToZipEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "BillToZip", typeof(string));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "CreatedBy", typeof(long));
        public static readonly EntityColumn CreatedByUsernameEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "CreatedByUsername", typeof(string));
        public static readonly EntityColumn DeliveryTypeEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "DeliveryType", typeof(string));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "Notes", typeof(string));
        /// <summary>
        /// The ShipStation columns sit beside TrackingNumber as separate strings, so a row can hold
        /// a ShipStationTrackingNum and a TrackingNumber that differ.
        /// </summary>
        public static readonly EntityColumn ShipStationCarrierEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "ShipStationCarrier", typeof(string));
        public static readonly EntityColumn ShipStationRefIdEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "ShipStationRefId", typeof(string));
        public static readonly EntityColumn ShipStationTrackingNumEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "ShipStationTrackingNum", typeof(string));
        public static readonly EntityColumn ShipStationUrlEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "ShipStationUrl", typeof(string));
        public static readonly EntityColumn ShipToAddress1EntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "ShipToAddress1", typeof(string));
        public static readonly EntityColumn ShipToAddress2EntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "ShipToAddress2", typeof(string));
        public static readonly EntityColumn ShipToCityEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "ShipToCity", typeof(string));
        public static readonly EntityColumn ShipToNameEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "ShipToName", typeof(string));
        public static readonly EntityColumn ShipToStateEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "ShipToState", typeof(string));
        public static readonly EntityColumn ShipToZipEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "ShipToZip", typeof(string));
        /// <summary>
        /// ShippedItemCount is int?, the only int column here, and may read as null. Callers that
        /// add it to other counts must handle the missing case.
        /// </summary>
        public static readonly EntityColumn ShippedItemCountEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "ShippedItemCount", typeof(int?));
        /// <summary>
        /// ShippingCharge is non-nullable decimal here, while viewTransactionFullDetail declares
        /// its ShippingCharge as decimal?. Code that moves the value between the two needs a rule
        /// for null.
        /// </summary>
        public static readonly EntityColumn ShippingChargeEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "ShippingCharge", typeof(decimal));
        /// <summary>
        /// ShippingMethodId is long? and may be absent, while CreatedBy and TransactionId are
        /// non-nullable long.
        /// </summary>
        public static readonly EntityColumn ShippingMethodIdEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "ShippingMethodId", typeof(long?));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "StoreName", typeof(string));
        public static readonly EntityColumn TaxesEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "Taxes", typeof(decimal));
        /// <summary>
        /// TotalItemCost and TotalItemWeight are stored columns read as decimal. The class does not
        /// compute them from any item data.
        /// </summary>
        public static readonly EntityColumn TotalItemCostEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "TotalItemCost", typeof(decimal));
        public static readonly EntityColumn TotalItemWeightEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "TotalItemWeight", typeof(decimal));
        public static readonly EntityColumn TrackingNumberEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "TrackingNumber", typeof(string));
        public static readonly EntityColumn TransactionNumberEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "TransactionNumber", typeof(string));
        public static readonly EntityColumn WorkstationNameEntityColumn = new EntityColumn(typeof(viewTransactionShippingDetail), "WorkstationName", typeof(string));
        /// <summary>
        /// Every property follows the same pattern: the getter's type argument matches its
        /// descriptor's declared type, and the setter passes the value to SetColumnValue without
        /// validation.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime TimeStamp { get => GetColumnValue<DateTime>(TimeStampEntityColumn); set => SetColumnValue(TimeStampEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public string BillToAddress1 { get => GetColumnValue<string>(BillToAddress1EntityColumn); set => SetColumnValue(BillToAddress1EntityColumn, value); }
        public string BillToAddress2 { get => GetColumnValue<string>(BillToAddress2EntityColumn); set => SetColumnValue(BillToAddress2EntityColumn, value); }
        public string BillToCity { get => GetColumnValue<string>(BillToCityEntityColumn); set => SetColumnValue(BillToCityEntityColumn, value); }
        public string BillToName { get => GetColumnValue<string>(BillToNameEntityColumn); set => SetColumnValue(BillToNameEntityColumn, value); }
        public string BillToState { get => GetColumnValue<string>(BillToStateEntityColumn); set => SetColumnValue(BillToStateEntityColumn, value); }
        public string BillToZip { get => GetColumnValue<string>(BillToZipEntityColumn); set => SetColumnValue(BillToZipEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long CreatedBy { get => GetColumnValue<long>(CreatedByEntityColumn); set => SetColumnValue(CreatedByEntityColumn, value); }
        public string CreatedByUsername { get => GetColumnValue<string>(CreatedByUsernameEntityColumn); set => SetColumnValue(CreatedByUsernameEntityColumn, value); }
        public string DeliveryType { get => GetColumnValue<string>(DeliveryTypeEntityColumn); set => SetColumnValue(DeliveryTypeEntityColumn, value); }
        public string Notes { get => GetColumnValue<string>(NotesEntityColumn); set => SetColumnValue(NotesEntityColumn, value); }
        public string ShipStationCarrier { get => GetColumnValue<string>(ShipStationCarrierEntityColumn); set => SetColumnValue(ShipStationCarrierEntityColumn, value); }
        public string ShipStationRefId { get => GetColumnValue<string>(ShipStationRefIdEntityColumn); set => SetColumnValue(ShipStationRefIdEntityColumn, value); }
        public string ShipStationTrackingNum { get => GetColumnValue<string>(ShipStationTrackingNumEntityColumn); set => SetColumnValue(ShipStationTrackingNumEntityColumn, value); }
        public string ShipStationUrl { get => GetColumnValue<string>(ShipStationUrlEntityColumn); set => SetColumnValue(ShipStationUrlEntityColumn, value); }
        public string ShipToAddress1 { get => GetColumnValue<string>(ShipToAddress1EntityColumn); set => SetColumnValue(ShipToAddress1EntityColumn, value); }
        public string ShipToAddress2 { get => GetColumnValue<string>(ShipToAddress2EntityColumn); set => SetColumnValue(ShipToAddress2EntityColumn, value); }
        public string ShipToCity { get => GetColumnValue<string>(ShipToCityEntityColumn); set => SetColumnValue(ShipToCityEntityColumn, value); }
        public string ShipToName { get => GetColumnValue<string>(ShipToNameEntityColumn); set => SetColumnValue(ShipToNameEntityColumn, value); }
        public string ShipToState { get => GetColumnValue<string>(ShipToStateEntityColumn); set => SetColumnValue(ShipToStateEntityColumn, value); }
        public string ShipToZip { get => GetColumnValue<string>(ShipToZipEntityColumn); set => SetColumnValue(ShipToZipEntityColumn, value); }
        /// <summary>
        /// The ShippedItemCount getter asks for int?, matching its descriptor, so a null count is
        /// passed through as null.
        /// </summary>
        public int? ShippedItemCount { get => GetColumnValue<int?>(ShippedItemCountEntityColumn); set => SetColumnValue(ShippedItemCountEntityColumn, value); }
        /// <summary>
        /// ShippingCharge is read as plain decimal, so callers get a number with no null check,
        /// unlike the same-named property in viewTransactionFullDetail.
        /// </summary>
        public decimal ShippingCharge { get => GetColumnValue<decimal>(ShippingChargeEntityColumn); set => SetColumnValue(ShippingChargeEntityColumn, value); }
        public long? ShippingMethodId { get => GetColumnValue<long?>(ShippingMethodIdEntityColumn); set => SetColumnValue(ShippingMethodIdEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public decimal Taxes { get => GetColumnValue<decimal>(TaxesEntityColumn); set => SetColumnValue(TaxesEntityColumn, value); }
        public decimal TotalItemCost { get => GetColumnValue<decimal>(TotalItemCostEntityColumn); set => SetColumnValue(TotalItemCostEntityColumn, value); }
        public decimal TotalItemWeight { get => GetColumnValue<decimal>(TotalItemWeightEntityColumn); set => SetColumnValue(TotalItemWeightEntityColumn, value); }
        public string TrackingNumber { get => GetColumnValue<string>(TrackingNumberEntityColumn); set => SetColumnValue(TrackingNumberEntityColumn, value); }
        public string TransactionNumber { get => GetColumnValue<string>(TransactionNumberEntityColumn); set => SetColumnValue(TransactionNumberEntityColumn, value); }
        public string WorkstationName { get => GetColumnValue<string>(WorkstationNameEntityColumn); set => SetColumnValue(WorkstationNameEntityColumn, value); }
    }

    public sealed partial class viewTransactionShippingDetail : viewTransactionShippingDetailDataRow
    {
        /// <summary>
        /// The public constructor on the sealed type is the only way to create an instance, since
        /// the base is abstract. All descriptors above refer to this type.
        /// </summary>
        public viewTransactionShippingDetail(DataRowBuilder builder) : base(builder) { }
    }
}
