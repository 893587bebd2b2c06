/*
 * Maps rows of viewVendorProductCounts to entities with a long VendorId and a bool Inactive
 * column, through static EntityColumn descriptors and typed properties in the abstract base.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewVendorProductCountsDataRow : Entity
    {
        protected viewVendorProductCountsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The column set matches viewVendorLookup, but these descriptors are bound to
        /// viewVendorProductCounts, and the two classes share no base beyond Entity.
        /// </summary>
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(viewVendorProductCounts), "VendorId", typeof(long), true);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewVendorProductCounts), "Inactive", typeof(bool));
        public long VendorId { get => GetColumnValue<long>(VendorIdEntityColumn); set => SetColumnValue(VendorIdEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
    }

    public sealed partial class viewVendorProductCounts : viewVendorProductCountsDataRow
    {
        public viewVendorProductCounts(DataRowBuilder builder) : base(builder) { }
    }
}
