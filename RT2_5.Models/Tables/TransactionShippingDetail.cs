/*
 * Stores the shipping and billing details of one transaction as a typed entity and lists that
 * transaction's line items. The abstract base declares twenty-eight columns, each a static
 * EntityColumn shared by every instance plus a property that reads and writes through
 * GetColumnValue and SetColumnValue. The sealed subclass adds TransactionDetails. On each get, it
 * builds an RdbQuery that tests TransactionDetail.TransactionId for equality with this row's
 * TransactionId and passes it to PersistenceManager.GetEntities. The class only stores values: no
 * property copies, totals or validates another.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class TransactionShippingDetailDataRow : Entity
    {
        protected TransactionShippingDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor here created with the extra true argument; the
        /// TransactionDetails lookup does not use it.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "CompanyCode", typeof(long));
        /// <summary>
        /// TransactionId drives the TransactionDetails lookup. A shipping row with TransactionId 42
        /// returns every TransactionDetail whose TransactionId is 42, whatever the shipping row's
        /// own Id, and two shipping rows that share 42 return the same list.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "TransactionId", typeof(long));
        /// <summary>
        /// The six BillTo columns and the six ShipTo columns below are separate strings. Nothing
        /// here copies one address into the other, so a caller that wants both filled must set
        /// each.
        /// </summary>
        public static readonly EntityColumn BillToAddress1EntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "BillToAddress1", typeof(string));
        public static readonly EntityColumn BillToAddress2EntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "BillToAddress2", typeof(string));
        public static readonly EntityColumn BillToCityEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "BillToCity", typeof(string));
        public static readonly EntityColumn BillToNameEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "BillToName", typeof(string));
        public static readonly EntityColumn BillToStateEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "BillToState", typeof(string));
        /// <summary>
        /// The zip is kept as a string, so leading zeros survive and this class enforces no numeric
        /// format.
        /// </summary>
        public static readonly EntityColumn BillToZipEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "BillToZip", typeof(string));
        /// <summary>
        /// CreateDate and TimeStamp are both non-nullable DateTime columns written only through
        /// their setters; nothing here stamps either with the current time.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "CreateDate", typeof(DateTime));
        /// <summary>
        /// CreatedBy is a plain long with no lookup attached in this class.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "CreatedBy", typeof(long));
        /// <summary>
        /// DeliveryType is free text; no enum or list of allowed values is checked here.
        /// </summary>
        public static readonly EntityColumn DeliveryTypeEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "DeliveryType", typeof(string));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "Notes", typeof(string));
        /// <summary>
        /// The class keeps ShipStationTrackingNum and TrackingNumber as two independent strings,
        /// and setting one leaves the other unchanged.
        /// </summary>
        public static readonly EntityColumn ShipStationCarrierEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "ShipStationCarrier", typeof(string));
        public static readonly EntityColumn ShipStationRefIdEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "ShipStationRefId", typeof(string));
        public static readonly EntityColumn ShipStationTrackingNumEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "ShipStationTrackingNum", typeof(string));
        /// <summary>
        /// ShipStationUrl is stored as given; it is not parsed or checked as a URL here.
        /// </summary>
        public static readonly EntityColumn ShipStationUrlEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "ShipStationUrl", typeof(string));
        public static readonly EntityColumn ShipToAddress1EntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "ShipToAddress1", typeof(string));
        public static readonly EntityColumn ShipToAddress2EntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "ShipToAddress2", typeof(string));
        public static readonly EntityColumn ShipToCityEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "ShipToCity", typeof(string));
        public static readonly EntityColumn ShipToNameEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "ShipToName", typeof(string));
        public static readonly EntityColumn ShipToStateEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "ShipToState", typeof(string));
        public static readonly EntityColumn ShipToZipEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "ShipToZip", typeof(string));
        /// <summary>
        /// ShippingCharge, TotalItemCost and TotalItemWeight are stored decimals. TotalItemCost and
        /// TotalItemWeight are not recomputed from the TransactionDetails list, so they can drift
        /// from it unless a caller updates them.
        /// </summary>
        public static readonly EntityColumn ShippingChargeEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "ShippingCharge", typeof(decimal));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn TotalItemCostEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "TotalItemCost", typeof(decimal));
        public static readonly EntityColumn TotalItemWeightEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "TotalItemWeight", typeof(decimal));
        /// <summary>
        /// TrackingNumber is the last of the twenty-eight descriptors; each descriptor has a
        /// matching property below, in the same order.
        /// </summary>
        public static readonly EntityColumn TrackingNumberEntityColumn = new EntityColumn(typeof(TransactionShippingDetail), "TrackingNumber", typeof(string));
        /// <summary>
        /// Each property passes its own static descriptor to the Entity base, and its generic type
        /// argument matches the type given to that descriptor. Keep the two aligned when changing a
        /// column's type.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public string BillToAddress1 { get => GetColumnValue<string>(BillToAddress1EntityColumn); set => SetColumnValue(BillToAddress1EntityColumn, value); }
        public string BillToAddress2 { get => GetColumnValue<string>(BillToAddress2EntityColumn); set => SetColumnValue(BillToAddress2EntityColumn, value); }
        public string BillToCity { get => GetColumnValue<string>(BillToCityEntityColumn); set => SetColumnValue(BillToCityEntityColumn, value); }
        public string BillToName { get => GetColumnValue<string>(BillToNameEntityColumn); set => SetColumnValue(BillToNameEntityColumn, value); }
        public string BillToState { get => GetColumnValue<string>(BillToStateEntityColumn); set => SetColumnValue(BillToStateEntityColumn, value); }
        public string BillToZip { get => GetColumnValue<string>(BillToZipEntityColumn); set => SetColumnValue(BillToZipEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long CreatedBy { get => GetColumnValue<long>(CreatedByEntityColumn); set => SetColumnValue(CreatedByEntityColumn, value); }
        public string DeliveryType { get => GetColumnValue<string>(DeliveryTypeEntityColumn); set => SetColumnValue(DeliveryTypeEntityColumn, value); }
        /// <summary>
        /// This Notes is a separate column from TransactionDetail's Notes; this class never merges
        /// the two.
        /// </summary>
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
        /// ShippingCharge uses decimal, which holds amounts such as 4.99 exactly in base ten.
        /// </summary>
        public decimal ShippingCharge { get => GetColumnValue<decimal>(ShippingChargeEntityColumn); set => SetColumnValue(ShippingChargeEntityColumn, value); }
        public DateTime TimeStamp { get => GetColumnValue<DateTime>(TimeStampEntityColumn); set => SetColumnValue(TimeStampEntityColumn, value); }
        public decimal TotalItemCost { get => GetColumnValue<decimal>(TotalItemCostEntityColumn); set => SetColumnValue(TotalItemCostEntityColumn, value); }
        /// <summary>
        /// TotalItemWeight carries no unit in its type; it is a bare decimal.
        /// </summary>
        public decimal TotalItemWeight { get => GetColumnValue<decimal>(TotalItemWeightEntityColumn); set => SetColumnValue(TotalItemWeightEntityColumn, value); }
        public string TrackingNumber { get => GetColumnValue<string>(TrackingNumberEntityColumn); set => SetColumnValue(TrackingNumberEntityColumn, value); }
    }

    public sealed partial class TransactionShippingDetail : TransactionShippingDetailDataRow
    {
        /// <summary>
        /// The constructor only forwards the DataRowBuilder. TransactionDetails, the one member
        /// added here, needs TransactionId already set to return the intended rows.
        /// </summary>
        public TransactionShippingDetail(DataRowBuilder builder) : base(builder) { }

        /// <summary>The TransactionDetail rows whose TransactionId is this row's TransactionId.</summary>
        public EntityList<TransactionDetail> TransactionDetails => PersistenceManager.GetEntities<TransactionDetail>(new RdbQuery(typeof(TransactionDetail), TransactionDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, TransactionId));
    }
}
