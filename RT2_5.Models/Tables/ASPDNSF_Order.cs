/*
 * Maps an order row with seven columns to typed properties through static EntityColumn
 * descriptors, each registered against the sealed ASPDNSF_Order type. Every property delegates to
 * GetColumnValue or SetColumnValue with the matching descriptor, so the data row behind the entity
 * is the only store for these values.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ASPDNSF_OrderDataRow : Entity
    {
        protected ASPDNSF_OrderDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id alone is built with the trailing true flag.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ASPDNSF_Order), "Id", typeof(long), true);
        /// <summary>
        /// TransactionId is a non-nullable long here, whereas Api2Cart_Order declares the same
        /// column as long?, so code copying between the two must handle a null on that side.
        /// </summary>
        public static readonly EntityColumn TransactionIdEntityColumn = new EntityColumn(typeof(ASPDNSF_Order), "TransactionId", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ASPDNSF_Order), "CompanyCode", typeof(long));
        public static readonly EntityColumn OrderGUIDEntityColumn = new EntityColumn(typeof(ASPDNSF_Order), "OrderGUID", typeof(string));
        public static readonly EntityColumn OrderNumberEntityColumn = new EntityColumn(typeof(ASPDNSF_Order), "OrderNumber", typeof(string));
        /// <summary>
        /// ShippedOn is a string column rather than a DateTime, so any date it holds stays as text
        /// and these accessors do not parse it.
        /// </summary>
        public static readonly EntityColumn ShippedOnEntityColumn = new EntityColumn(typeof(ASPDNSF_Order), "ShippedOn", typeof(string));
        public static readonly EntityColumn ShippingTrackingNumberEntityColumn = new EntityColumn(typeof(ASPDNSF_Order), "ShippingTrackingNumber", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long TransactionId { get => GetColumnValue<long>(TransactionIdEntityColumn); set => SetColumnValue(TransactionIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string OrderGUID { get => GetColumnValue<string>(OrderGUIDEntityColumn); set => SetColumnValue(OrderGUIDEntityColumn, value); }
        public string OrderNumber { get => GetColumnValue<string>(OrderNumberEntityColumn); set => SetColumnValue(OrderNumberEntityColumn, value); }
        public string ShippedOn { get => GetColumnValue<string>(ShippedOnEntityColumn); set => SetColumnValue(ShippedOnEntityColumn, value); }
        public string ShippingTrackingNumber { get => GetColumnValue<string>(ShippingTrackingNumberEntityColumn); set => SetColumnValue(ShippingTrackingNumberEntityColumn, value); }
    }

    public sealed partial class ASPDNSF_Order : ASPDNSF_OrderDataRow
    {
        public ASPDNSF_Order(DataRowBuilder builder) : base(builder) { }
    }
}
