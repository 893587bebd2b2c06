/*
 * Exposes a three-column vendor row, ProductVendorId, VendorId and ProductCompanyCode, as typed
 * properties that read and write through shared static EntityColumn descriptors; the sealed class
 * only forwards its DataRowBuilder to Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductVendorQtySimpleDataRow : Entity
    {
        protected viewProductVendorQtySimpleDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// ProductVendorId, not a column named Id, is the one descriptor here given the extra true
        /// argument.
        /// </summary>
        public static readonly EntityColumn ProductVendorIdEntityColumn = new EntityColumn(typeof(viewProductVendorQtySimple), "ProductVendorId", typeof(long), true);
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(viewProductVendorQtySimple), "VendorId", typeof(long));
        public static readonly EntityColumn ProductCompanyCodeEntityColumn = new EntityColumn(typeof(viewProductVendorQtySimple), "ProductCompanyCode", typeof(long));
        public long ProductVendorId { get => GetColumnValue<long>(ProductVendorIdEntityColumn); set => SetColumnValue(ProductVendorIdEntityColumn, value); }
        /// <summary>
        /// All three properties are long, matching the typeof(long) in each descriptor.
        /// </summary>
        public long VendorId { get => GetColumnValue<long>(VendorIdEntityColumn); set => SetColumnValue(VendorIdEntityColumn, value); }
        public long ProductCompanyCode { get => GetColumnValue<long>(ProductCompanyCodeEntityColumn); set => SetColumnValue(ProductCompanyCodeEntityColumn, value); }
    }

    public sealed partial class viewProductVendorQtySimple : viewProductVendorQtySimpleDataRow
    {
        public viewProductVendorQtySimple(DataRowBuilder builder) : base(builder) { }
    }
}
