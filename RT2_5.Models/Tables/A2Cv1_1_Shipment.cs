/*
 * Maps a row of the web shipment table, holding only its key, its provider and credential ids, and
 * the order it belongs to. Properties read and write through static EntityColumn descriptors on
 * the abstract base, and the sealed subclass is the type built from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class A2Cv1_1_ShipmentDataRow : Entity
    {
        protected A2Cv1_1_ShipmentDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Shipment), "Id", typeof(long), true);
        public static readonly EntityColumn WebStoreProviderIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Shipment), "WebStoreProviderId", typeof(long));
        public static readonly EntityColumn Api2CartCredIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Shipment), "Api2CartCredId", typeof(long));
        /// <summary>
        /// A2COrderId is a non-nullable long here, unlike the long? column of the same name on
        /// order items, so every shipment row reads as carrying an order id.
        /// </summary>
        public static readonly EntityColumn A2COrderIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Shipment), "A2COrderId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long WebStoreProviderId { get => GetColumnValue<long>(WebStoreProviderIdEntityColumn); set => SetColumnValue(WebStoreProviderIdEntityColumn, value); }
        public long Api2CartCredId { get => GetColumnValue<long>(Api2CartCredIdEntityColumn); set => SetColumnValue(Api2CartCredIdEntityColumn, value); }
        public long A2COrderId { get => GetColumnValue<long>(A2COrderIdEntityColumn); set => SetColumnValue(A2COrderIdEntityColumn, value); }
    }

    public sealed partial class A2Cv1_1_Shipment : A2Cv1_1_ShipmentDataRow
    {
        public A2Cv1_1_Shipment(DataRowBuilder builder) : base(builder) { }
    }
}
