/*
 * Maps a row with four columns, a string SkuExtended, two int limits DefaultMin and DefaultMax,
 * and a long InvStoreQtyId, each read and written through a static EntityColumn descriptor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procCheckQtyRecordExistsDataRow : Entity
    {
        protected procCheckQtyRecordExistsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Each descriptor pairs a column name with a CLR type and names the sealed subclass as
        /// owner; the matching property below passes it to GetColumnValue or SetColumnValue, so the
        /// name and type given here are what those accessors work with.
        /// </summary>
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "SkuExtended", typeof(string));
        public static readonly EntityColumn DefaultMinEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "DefaultMin", typeof(int));
        public static readonly EntityColumn DefaultMaxEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "DefaultMax", typeof(int));
        /// <summary>
        /// InvStoreQtyId is a long while the two limits are int; each property's generic argument
        /// matches the typeof given in its descriptor.
        /// </summary>
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(procCheckQtyRecordExists), "InvStoreQtyId", typeof(long));
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public int DefaultMin { get => GetColumnValue<int>(DefaultMinEntityColumn); set => SetColumnValue(DefaultMinEntityColumn, value); }
        public int DefaultMax { get => GetColumnValue<int>(DefaultMaxEntityColumn); set => SetColumnValue(DefaultMaxEntityColumn, value); }
        public long InvStoreQtyId { get => GetColumnValue<long>(InvStoreQtyIdEntityColumn); set => SetColumnValue(InvStoreQtyIdEntityColumn, value); }
    }

    public sealed partial class procCheckQtyRecordExists : procCheckQtyRecordExistsDataRow
    {
        public procCheckQtyRecordExists(DataRowBuilder builder) : base(builder) { }
    }
}
