/*
 * Maps a row of the web variant table, holding its key, its provider and credential ids, and the
 * product it belongs to. Properties read and write through static EntityColumn descriptors on the
 * abstract base, and the sealed subclass is the concrete type those descriptors name.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class A2Cv1_1_VariantDataRow : Entity
    {
        protected A2Cv1_1_VariantDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Variant), "Id", typeof(long), true);
        public static readonly EntityColumn WebStoreProviderIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Variant), "WebStoreProviderId", typeof(long));
        public static readonly EntityColumn Api2CartCredIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Variant), "Api2CartCredId", typeof(long));
        /// <summary>
        /// A2CProductId is a non-nullable long here but long? on order items, so comparing the two
        /// needs the item's value unwrapped first.
        /// </summary>
        public static readonly EntityColumn A2CProductIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Variant), "A2CProductId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long WebStoreProviderId { get => GetColumnValue<long>(WebStoreProviderIdEntityColumn); set => SetColumnValue(WebStoreProviderIdEntityColumn, value); }
        public long Api2CartCredId { get => GetColumnValue<long>(Api2CartCredIdEntityColumn); set => SetColumnValue(Api2CartCredIdEntityColumn, value); }
        public long A2CProductId { get => GetColumnValue<long>(A2CProductIdEntityColumn); set => SetColumnValue(A2CProductIdEntityColumn, value); }
    }

    public sealed partial class A2Cv1_1_Variant : A2Cv1_1_VariantDataRow
    {
        public A2Cv1_1_Variant(DataRowBuilder builder) : base(builder) { }
    }
}
