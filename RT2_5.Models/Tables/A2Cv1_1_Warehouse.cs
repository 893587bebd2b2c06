/*
 * Maps the A2Cv1_1_Warehouse entity onto a persistence data row with three long columns. The
 * abstract DataRow class holds the static column descriptors and the typed accessors. The sealed
 * class supplies the public constructor that takes a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class A2Cv1_1_WarehouseDataRow : Entity
    {
        protected A2Cv1_1_WarehouseDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor built with the trailing true argument; the other two omit it.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Warehouse), "Id", typeof(long), true);
        public static readonly EntityColumn WebStoreProviderIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Warehouse), "WebStoreProviderId", typeof(long));
        public static readonly EntityColumn Api2CartCredIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Warehouse), "Api2CartCredId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long WebStoreProviderId { get => GetColumnValue<long>(WebStoreProviderIdEntityColumn); set => SetColumnValue(WebStoreProviderIdEntityColumn, value); }
        public long Api2CartCredId { get => GetColumnValue<long>(Api2CartCredIdEntityColumn); set => SetColumnValue(Api2CartCredIdEntityColumn, value); }
    }

    public sealed partial class A2Cv1_1_Warehouse : A2Cv1_1_WarehouseDataRow
    {
        public A2Cv1_1_Warehouse(DataRowBuilder builder) : base(builder) { }
    }
}
