/*
 * Maps a row of the web product table that holds only keys and two timestamps: a long Id, provider
 * and credential ids, and ModifyDate beside WebModifyDate. Each property reads and writes through
 * its static EntityColumn, and the sealed A2Cv1_1_Product is the concrete type those columns name.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class A2Cv1_1_ProductDataRow : Entity
    {
        protected A2Cv1_1_ProductDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Product), "Id", typeof(long), true);
        public static readonly EntityColumn WebStoreProviderIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Product), "WebStoreProviderId", typeof(long));
        public static readonly EntityColumn Api2CartCredIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Product), "Api2CartCredId", typeof(long));
        /// <summary>
        /// ModifyDate and WebModifyDate are separate non-nullable DateTime columns, and this class
        /// never compares them or copies one into the other.
        /// </summary>
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(A2Cv1_1_Product), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn WebModifyDateEntityColumn = new EntityColumn(typeof(A2Cv1_1_Product), "WebModifyDate", typeof(DateTime));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long WebStoreProviderId { get => GetColumnValue<long>(WebStoreProviderIdEntityColumn); set => SetColumnValue(WebStoreProviderIdEntityColumn, value); }
        public long Api2CartCredId { get => GetColumnValue<long>(Api2CartCredIdEntityColumn); set => SetColumnValue(Api2CartCredIdEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public DateTime WebModifyDate { get => GetColumnValue<DateTime>(WebModifyDateEntityColumn); set => SetColumnValue(WebModifyDateEntityColumn, value); }
    }

    public sealed partial class A2Cv1_1_Product : A2Cv1_1_ProductDataRow
    {
        /// <summary>
        /// This public constructor materialises rows and adds nothing beyond the base.
        /// </summary>
        public A2Cv1_1_Product(DataRowBuilder builder) : base(builder) { }
    }
}
