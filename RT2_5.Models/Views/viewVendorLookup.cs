/*
 * Maps rows of viewVendorLookup to entities with a long VendorId and a bool Inactive column. Both
 * are read and written through static EntityColumn descriptors, and the sealed subclass is the
 * instantiable row type.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewVendorLookupDataRow : Entity
    {
        protected viewVendorLookupDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// VendorId is the one descriptor given the extra true argument, since this view has no Id
        /// column.
        /// </summary>
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(viewVendorLookup), "VendorId", typeof(long), true);
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewVendorLookup), "Inactive", typeof(bool));
        public long VendorId { get => GetColumnValue<long>(VendorIdEntityColumn); set => SetColumnValue(VendorIdEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
    }

    public sealed partial class viewVendorLookup : viewVendorLookupDataRow
    {
        public viewVendorLookup(DataRowBuilder builder) : base(builder) { }
    }
}
