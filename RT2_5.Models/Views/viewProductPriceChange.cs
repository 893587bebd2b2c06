/*
 * Maps 24 columns onto properties of viewProductPriceChange: product identity and SKUs,
 * descriptive text, brand, department, category and subcategory as both numeric codes and names,
 * and decimal cost and price figures. Static EntityColumn descriptors bound to the sealed type
 * carry each column name and CLR type. Every property reads and writes through GetColumnValue and
 * SetColumnValue with its own descriptor. The sealed class contributes only a public constructor
 * that forwards the DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductPriceChangeDataRow : Entity
    {
        /// <summary>
        /// Protected; the builder is handed unchanged to the Entity base, which holds the values
        /// behind every property below.
        /// </summary>
        protected viewProductPriceChangeDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// ProductId is the only descriptor passed true as the fourth argument; in this class the
        /// leading column is named ProductId rather than Id.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "ProductId", typeof(long), true);
        public static readonly EntityColumn BrandEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "Brand", typeof(string));
        /// <summary>
        /// BrandId, CategoryCode, DepartmentCode and SubCategoryCode are the four long? columns, so
        /// each can hold no value. The string columns Brand, Category, Department and SubCategory
        /// have separate descriptors, and nothing in this class keeps a code consistent with a
        /// name.
        /// </summary>
        public static readonly EntityColumn BrandIdEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "BrandId", typeof(long?));
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "CategoryCode", typeof(long?));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "Color", typeof(string));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "DepartmentCode", typeof(long?));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "Description", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductPriceChange), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductPriceChange), "Size2", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "SkuExtended", typeof(string));
        public static readonly EntityColumn SubCategoryCodeEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "SubCategoryCode", typeof(long?));
        /// <summary>
        /// The descriptors after SkuExtended start a second run: cost, prices, margin, the name
        /// columns and Inactive. Each property names its own descriptor field, so declaration order
        /// is not what links them, though the properties below repeat it.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "AverageCost", typeof(decimal));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn CategoryEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "Category", typeof(string));
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "Department", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewProductPriceChange), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewProductPriceChange), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewProductPriceChange), "Description4", typeof(string));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "Inactive", typeof(bool));
        /// <summary>
        /// MinAdvertisedPrice and PreferredMargin are plain decimals like the cost and price
        /// columns; no code here checks a price against MinAdvertisedPrice or computes a margin.
        /// </summary>
        public static readonly EntityColumn MinAdvertisedPriceEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "MinAdvertisedPrice", typeof(decimal));
        public static readonly EntityColumn PreferredMarginEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "PreferredMargin", typeof(decimal));
        public static readonly EntityColumn SubCategoryEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "SubCategory", typeof(string));
        public static readonly EntityColumn WholesalePriceEntityColumn = new EntityColumn(typeof(viewProductPriceChange), "WholesalePrice", typeof(decimal));
        /// <summary>
        /// Each property's type argument equals its descriptor's type, long here and long? for the
        /// four code columns; changing a column's type means changing both.
        /// </summary>
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string Brand { get => GetColumnValue<string>(BrandEntityColumn); set => SetColumnValue(BrandEntityColumn, value); }
        public long? BrandId { get => GetColumnValue<long?>(BrandIdEntityColumn); set => SetColumnValue(BrandIdEntityColumn, value); }
        /// <summary>
        /// CategoryCode returns long?, so code using it as a number must check HasValue first; the
        /// same holds for BrandId, DepartmentCode and SubCategoryCode.
        /// </summary>
        public long? CategoryCode { get => GetColumnValue<long?>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public long? DepartmentCode { get => GetColumnValue<long?>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public long? SubCategoryCode { get => GetColumnValue<long?>(SubCategoryCodeEntityColumn); set => SetColumnValue(SubCategoryCodeEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        /// <summary>
        /// Example: assigning CatalogPrice = 19.99m passes 19.99m to SetColumnValue with
        /// CatalogPriceEntityColumn. WholesalePrice, AverageCost and MinAdvertisedPrice keep
        /// whatever they held, since each property touches only its own descriptor.
        /// </summary>
        public decimal CatalogPrice { get => GetColumnValue<decimal>(CatalogPriceEntityColumn); set => SetColumnValue(CatalogPriceEntityColumn, value); }
        public string Category { get => GetColumnValue<string>(CategoryEntityColumn); set => SetColumnValue(CategoryEntityColumn, value); }
        public string Department { get => GetColumnValue<string>(DepartmentEntityColumn); set => SetColumnValue(DepartmentEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        /// <summary>
        /// Inactive is the only bool column in this class.
        /// </summary>
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public decimal MinAdvertisedPrice { get => GetColumnValue<decimal>(MinAdvertisedPriceEntityColumn); set => SetColumnValue(MinAdvertisedPriceEntityColumn, value); }
        public decimal PreferredMargin { get => GetColumnValue<decimal>(PreferredMarginEntityColumn); set => SetColumnValue(PreferredMarginEntityColumn, value); }
        public string SubCategory { get => GetColumnValue<string>(SubCategoryEntityColumn); set => SetColumnValue(SubCategoryEntityColumn, value); }
        /// <summary>
        /// WholesalePrice is the last property; adding a column means a new descriptor above and a
        /// matching property here.
        /// </summary>
        public decimal WholesalePrice { get => GetColumnValue<decimal>(WholesalePriceEntityColumn); set => SetColumnValue(WholesalePriceEntityColumn, value); }
    }

    public sealed partial class viewProductPriceChange : viewProductPriceChangeDataRow
    {
        /// <summary>
        /// Public so row-creating code can build the concrete type; partial, so other declarations
        /// of viewProductPriceChange can add members without editing this mapping.
        /// </summary>
        public viewProductPriceChange(DataRowBuilder builder) : base(builder) { }
    }
}
