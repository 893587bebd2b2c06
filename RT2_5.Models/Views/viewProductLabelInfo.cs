/*
 * Gives typed access to one row of a product label info view: text fields such as brand, category,
 * descriptions, sizes and SKU, plus an inactive flag, a label layout id and the product id. Each
 * column has a static EntityColumn descriptor naming it and its CLR type, and every property
 * passes that descriptor to the inherited column accessors. Unlike the other view rows here, it
 * has no Id column and no descriptor built with the extra true argument; ProductId is an ordinary
 * long column.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductLabelInfoDataRow : Entity
    {
        /// <summary>
        /// Same builder pattern as the other view rows: the protected constructor forwards the
        /// System.Data builder to Entity, and the sealed subclass is the concrete type.
        /// </summary>
        protected viewProductLabelInfoDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The descriptors are static readonly, so each is built once per type and shared by every
        /// row; none of the initializers reads another, so their textual order has no effect.
        /// </summary>
        public static readonly EntityColumn BrandEntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "Brand", typeof(string));
        public static readonly EntityColumn CategoryEntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "Category", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "Color", typeof(string));
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "Department", typeof(string));
        /// <summary>
        /// Description through Description4 are four separate string columns; nothing here joins
        /// them, so a label needing all four must read each one.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "Description4", typeof(string));
        /// <summary>
        /// Inactive is a plain bool and LabelLayoutId a plain long, so neither property can carry
        /// null; apart from these and ProductId, every column here is a string.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "Inactive", typeof(bool));
        public static readonly EntityColumn LabelLayoutIdEntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "LabelLayoutId", typeof(long));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "ProductId", typeof(long));
        /// <summary>
        /// Size1 and Size2 are two independent string columns rather than one combined size value.
        /// </summary>
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "Size2", typeof(string));
        /// <summary>
        /// Sku and SkuExtended are separate columns; neither is derived from the other in this
        /// class.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "SkuExtended", typeof(string));
        public static readonly EntityColumn SubCategoryEntityColumn = new EntityColumn(typeof(viewProductLabelInfo), "SubCategory", typeof(string));
        /// <summary>
        /// Each property reads with GetColumnValue&lt;T&gt; and writes with SetColumnValue using
        /// its own descriptor; pairing a property with the wrong descriptor would expose another
        /// column's value under this name, so keep the two in step when copying a line.
        /// </summary>
        public string Brand { get => GetColumnValue<string>(BrandEntityColumn); set => SetColumnValue(BrandEntityColumn, value); }
        public string Category { get => GetColumnValue<string>(CategoryEntityColumn); set => SetColumnValue(CategoryEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string Department { get => GetColumnValue<string>(DepartmentEntityColumn); set => SetColumnValue(DepartmentEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        /// <summary>
        /// LabelLayoutId is the only numeric column here besides ProductId.
        /// </summary>
        public long LabelLayoutId { get => GetColumnValue<long>(LabelLayoutIdEntityColumn); set => SetColumnValue(LabelLayoutIdEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public string SubCategory { get => GetColumnValue<string>(SubCategoryEntityColumn); set => SetColumnValue(SubCategoryEntityColumn, value); }
    }

    public sealed partial class viewProductLabelInfo : viewProductLabelInfoDataRow
    {
        /// <summary>
        /// The concrete row type; the descriptors above are registered against this type via
        /// typeof, not against the abstract base.
        /// </summary>
        public viewProductLabelInfo(DataRowBuilder builder) : base(builder) { }
    }
}
