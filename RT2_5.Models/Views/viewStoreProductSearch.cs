/*
 * Exposes the two long columns of viewStoreProductSearch as typed properties: static EntityColumn
 * descriptors sit on the abstract base, and a sealed subclass is constructed from a
 * DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewStoreProductSearchDataRow : Entity
    {
        protected viewStoreProductSearchDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Only PkId passes the extra true flag; InvGroupId does not.
        /// </summary>
        public static readonly EntityColumn PkIdEntityColumn = new EntityColumn(typeof(viewStoreProductSearch), "PkId", typeof(long), true);
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewStoreProductSearch), "InvGroupId", typeof(long));
        public long PkId { get => GetColumnValue<long>(PkIdEntityColumn); set => SetColumnValue(PkIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class viewStoreProductSearch : viewStoreProductSearchDataRow
    {
        public viewStoreProductSearch(DataRowBuilder builder) : base(builder) { }
    }
}
