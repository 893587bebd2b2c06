/*
 * Maps one row of a carrier table to a typed entity for the IdeaBlade persistence layer. The
 * abstract base holds one static EntityColumn per column and a property that reads and writes
 * through it. The sealed subclass is the type those columns name and the one built from a
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class A2Cv1_1_CarrierDataRow : Entity
    {
        protected A2Cv1_1_CarrierDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only Id passes the trailing true argument, which sets it apart from the other five
        /// columns.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Carrier), "Id", typeof(long), true);
        /// <summary>
        /// This table names its provider key WebProviderId, while the other tables here use
        /// WebStoreProviderId, so code that spans tables cannot use one column name for both.
        /// </summary>
        public static readonly EntityColumn WebProviderIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Carrier), "WebProviderId", typeof(long));
        public static readonly EntityColumn Api2CartCredIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Carrier), "Api2CartCredId", typeof(long));
        public static readonly EntityColumn WebCarrierIdEntityColumn = new EntityColumn(typeof(A2Cv1_1_Carrier), "WebCarrierId", typeof(string));
        public static readonly EntityColumn WebCarrierNameEntityColumn = new EntityColumn(typeof(A2Cv1_1_Carrier), "WebCarrierName", typeof(string));
        public static readonly EntityColumn ActiveEntityColumn = new EntityColumn(typeof(A2Cv1_1_Carrier), "Active", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long WebProviderId { get => GetColumnValue<long>(WebProviderIdEntityColumn); set => SetColumnValue(WebProviderIdEntityColumn, value); }
        public long Api2CartCredId { get => GetColumnValue<long>(Api2CartCredIdEntityColumn); set => SetColumnValue(Api2CartCredIdEntityColumn, value); }
        public string WebCarrierId { get => GetColumnValue<string>(WebCarrierIdEntityColumn); set => SetColumnValue(WebCarrierIdEntityColumn, value); }
        public string WebCarrierName { get => GetColumnValue<string>(WebCarrierNameEntityColumn); set => SetColumnValue(WebCarrierNameEntityColumn, value); }
        public bool Active { get => GetColumnValue<bool>(ActiveEntityColumn); set => SetColumnValue(ActiveEntityColumn, value); }
    }

    public sealed partial class A2Cv1_1_Carrier : A2Cv1_1_CarrierDataRow
    {
        public A2Cv1_1_Carrier(DataRowBuilder builder) : base(builder) { }
    }
}
