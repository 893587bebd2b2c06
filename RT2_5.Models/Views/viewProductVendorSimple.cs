/*
 * Gives typed access to a nine-column product and vendor row. Each column has one static
 * EntityColumn in the abstract base, shared by every instance and naming the sealed
 * viewProductVendorSimple type. Each property passes that descriptor to Entity's GetColumnValue or
 * SetColumnValue, and the sealed class only forwards its DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductVendorSimpleDataRow : Entity
    {
        protected viewProductVendorSimpleDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// ProductVendorId is the only descriptor here with the extra true argument; ProductId uses
        /// the three-argument form.
        /// </summary>
        public static readonly EntityColumn ProductVendorIdEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductVendorId", typeof(long), true);
        /// <summary>
        /// Four columns are bool: AllowOnNormPo, ProductInactive, ProductVendorInactive and
        /// ProductVendorIsPrimaryVendor. ProductInactive and ProductVendorInactive are separate
        /// values, and the class does not combine them.
        /// </summary>
        public static readonly EntityColumn AllowOnNormPoEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "AllowOnNormPo", typeof(bool));
        public static readonly EntityColumn ProductInactiveEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductInactive", typeof(bool));
        public static readonly EntityColumn ProductVendorInactiveEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductVendorInactive", typeof(bool));
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "VendorId", typeof(long));
        public static readonly EntityColumn ProductCompanyCodeEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductCompanyCode", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductId", typeof(long));
        public static readonly EntityColumn ProductSkuExtendedEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductSkuExtended", typeof(string));
        public static readonly EntityColumn ProductVendorIsPrimaryVendorEntityColumn = new EntityColumn(typeof(viewProductVendorSimple), "ProductVendorIsPrimaryVendor", typeof(bool));
        /// <summary>
        /// The properties add no logic beyond the descriptor lookup, so any filtering on the
        /// inactive or primary flags is left to callers.
        /// </summary>
        public long ProductVendorId { get => GetColumnValue<long>(ProductVendorIdEntityColumn); set => SetColumnValue(ProductVendorIdEntityColumn, value); }
        public bool AllowOnNormPo { get => GetColumnValue<bool>(AllowOnNormPoEntityColumn); set => SetColumnValue(AllowOnNormPoEntityColumn, value); }
        public bool ProductInactive { get => GetColumnValue<bool>(ProductInactiveEntityColumn); set => SetColumnValue(ProductInactiveEntityColumn, value); }
        public bool ProductVendorInactive { get => GetColumnValue<bool>(ProductVendorInactiveEntityColumn); set => SetColumnValue(ProductVendorInactiveEntityColumn, value); }
        public long VendorId { get => GetColumnValue<long>(VendorIdEntityColumn); set => SetColumnValue(VendorIdEntityColumn, value); }
        public long ProductCompanyCode { get => GetColumnValue<long>(ProductCompanyCodeEntityColumn); set => SetColumnValue(ProductCompanyCodeEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string ProductSkuExtended { get => GetColumnValue<string>(ProductSkuExtendedEntityColumn); set => SetColumnValue(ProductSkuExtendedEntityColumn, value); }
        public bool ProductVendorIsPrimaryVendor { get => GetColumnValue<bool>(ProductVendorIsPrimaryVendorEntityColumn); set => SetColumnValue(ProductVendorIsPrimaryVendorEntityColumn, value); }
    }

    public sealed partial class viewProductVendorSimple : viewProductVendorSimpleDataRow
    {
        /// <summary>
        /// Forwards the builder unchanged; all nine columns and their accessors are inherited.
        /// </summary>
        public viewProductVendorSimple(DataRowBuilder builder) : base(builder) { }
    }
}
