/*
 * Maps the row that links a product to a vendor, with flags for primary vendor and inactivity. The
 * abstract base holds the static column descriptors and typed accessors, and the sealed
 * ProductVendor is the constructible type. No value is stored in a field here: every property
 * passes its column descriptor to the inherited GetColumnValue or SetColumnValue.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ProductVendorDataRow : Entity
    {
        protected ProductVendorDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column given the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ProductVendor), "Id", typeof(long), true);
        public static readonly EntityColumn IsPrimaryVendorEntityColumn = new EntityColumn(typeof(ProductVendor), "IsPrimaryVendor", typeof(bool));
        /// <summary>
        /// ProductId and VendorId are plain long columns, and nothing in this class resolves them
        /// to Product or Vendor rows.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(ProductVendor), "ProductId", typeof(long));
        public static readonly EntityColumn VendorIdEntityColumn = new EntityColumn(typeof(ProductVendor), "VendorId", typeof(long));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ProductVendor), "CompanyCode", typeof(long));
        /// <summary>
        /// IsPrimaryVendor and Inactive are declared as bool rather than bool?, unlike the nullable
        /// columns of PurchaseOrder.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(ProductVendor), "Inactive", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool IsPrimaryVendor { get => GetColumnValue<bool>(IsPrimaryVendorEntityColumn); set => SetColumnValue(IsPrimaryVendorEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public long VendorId { get => GetColumnValue<long>(VendorIdEntityColumn); set => SetColumnValue(VendorIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
    }

    public sealed partial class ProductVendor : ProductVendorDataRow
    {
        public ProductVendor(DataRowBuilder builder) : base(builder) { }
    }
}
