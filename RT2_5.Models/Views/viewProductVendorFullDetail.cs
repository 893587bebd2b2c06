/*
 * Presents a five-column product and vendor row as typed properties. Each column has one static
 * EntityColumn in the abstract base, named by a string and bound to the sealed
 * viewProductVendorFullDetail type. Each property reads or writes through Entity with that
 * descriptor, and the sealed class only forwards its DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductVendorFullDetailDataRow : Entity
    {
        protected viewProductVendorFullDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// No descriptor here passes the extra true argument, including ProductId.
        /// </summary>
        public static readonly EntityColumn ProductCompanyCodeEntityColumn = new EntityColumn(typeof(viewProductVendorFullDetail), "ProductCompanyCode", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductVendorFullDetail), "ProductId", typeof(long));
        public static readonly EntityColumn ProductSkuExtendedEntityColumn = new EntityColumn(typeof(viewProductVendorFullDetail), "ProductSkuExtended", typeof(string));
        /// <summary>
        /// ProductVendorIsPrimaryVendor is the single bool column; the class does not check how
        /// many rows carry true for a product.
        /// </summary>
        public static readonly EntityColumn ProductVendorIsPrimaryVendorEntityColumn = new EntityColumn(typeof(viewProductVendorFullDetail), "ProductVendorIsPrimaryVendor", typeof(bool));
        public static readonly EntityColumn ProductVendorVendorIdEntityColumn = new EntityColumn(typeof(viewProductVendorFullDetail), "ProductVendorVendorId", typeof(long));
        public long ProductCompanyCode { get => GetColumnValue<long>(ProductCompanyCodeEntityColumn); set => SetColumnValue(ProductCompanyCodeEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string ProductSkuExtended { get => GetColumnValue<string>(ProductSkuExtendedEntityColumn); set => SetColumnValue(ProductSkuExtendedEntityColumn, value); }
        public bool ProductVendorIsPrimaryVendor { get => GetColumnValue<bool>(ProductVendorIsPrimaryVendorEntityColumn); set => SetColumnValue(ProductVendorIsPrimaryVendorEntityColumn, value); }
        /// <summary>
        /// ProductVendorVendorId is a long, read with the long type argument to match its
        /// descriptor.
        /// </summary>
        public long ProductVendorVendorId { get => GetColumnValue<long>(ProductVendorVendorIdEntityColumn); set => SetColumnValue(ProductVendorVendorIdEntityColumn, value); }
    }

    public sealed partial class viewProductVendorFullDetail : viewProductVendorFullDetailDataRow
    {
        public viewProductVendorFullDetail(DataRowBuilder builder) : base(builder) { }
    }
}
