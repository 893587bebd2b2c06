/*
 * Types a wide product-catalog row of 37 columns covering identity, descriptive text, sizes,
 * prices and costs, flags, a label layout and eight free-text fields. Every column has one static
 * EntityColumn shared by all instances. Each property gets and sets its value through that
 * descriptor with the same CLR type. The properties are declared in the same order as the
 * descriptors, which keeps the two lists easy to check against each other. The abstract base holds
 * everything, and the sealed subclass only adds the public constructor.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPOSProductCatalogDataRow : Entity
    {
        /// <summary>
        /// This constructor is protected so that only the sealed subclass can build the abstract
        /// base. The builder passes through unchanged.
        /// </summary>
        protected viewPOSProductCatalogDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// ProductId is declared first and is the only column in this row given the extra true
        /// argument.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "ProductId", typeof(long), true);
        public static readonly EntityColumn BrandEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Brand", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Color", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Description", typeof(string));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Size2", typeof(string));
        /// <summary>
        /// Sku and SkuExtended are two independent string columns. No code here derives one from
        /// the other.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "SkuExtended", typeof(string));
        /// <summary>
        /// Monetary columns such as AverageCost use decimal on both descriptor and property.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "AverageCost", typeof(decimal));
        public static readonly EntityColumn CategoryEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Category", typeof(string));
        /// <summary>
        /// CompanyCode is a long, like the company codes in the price-change audit row.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "CompanyCode", typeof(long));
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Department", typeof(string));
        /// <summary>
        /// Description2 through Description4 are three more string columns alongside Description,
        /// each with its own descriptor and property.
        /// </summary>
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Description4", typeof(string));
        /// <summary>
        /// Inactive, IsNonInventory and IsUOM are bool flags. Nothing in this class links one flag
        /// to another.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Inactive", typeof(bool));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "IsUOM", typeof(bool));
        /// <summary>
        /// ItemDimensions is a single text column, not a set of numeric measurements.
        /// </summary>
        public static readonly EntityColumn ItemDimensionsEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "ItemDimensions", typeof(string));
        /// <summary>
        /// LabelLayoutId is the only nullable column in this row, declared as long?. Its property
        /// below must keep using long? to match.
        /// </summary>
        public static readonly EntityColumn LabelLayoutIdEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "LabelLayoutId", typeof(long?));
        public static readonly EntityColumn MfgPartNumEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "MfgPartNum", typeof(string));
        /// <summary>
        /// MinAdvertisedPrice, Msrp, Price and WholesalePrice are separate decimal columns. Nothing
        /// in this class compares or derives one price from another.
        /// </summary>
        public static readonly EntityColumn MinAdvertisedPriceEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "MinAdvertisedPrice", typeof(decimal));
        public static readonly EntityColumn MsrpEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Msrp", typeof(decimal));
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Price", typeof(decimal));
        /// <summary>
        /// Size1Description and Size2Description are text columns separate from Size1 and Size2.
        /// </summary>
        public static readonly EntityColumn Size1DescriptionEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Size1Description", typeof(string));
        public static readonly EntityColumn Size2DescriptionEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Size2Description", typeof(string));
        public static readonly EntityColumn SubCategoryEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "SubCategory", typeof(string));
        /// <summary>
        /// Udf1 through Udf8 are eight string columns, each with its own descriptor and property.
        /// Adding another needs both a new descriptor and a new property.
        /// </summary>
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Udf1", typeof(string));
        public static readonly EntityColumn Udf2EntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Udf2", typeof(string));
        public static readonly EntityColumn Udf3EntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Udf3", typeof(string));
        public static readonly EntityColumn Udf4EntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Udf4", typeof(string));
        public static readonly EntityColumn Udf5EntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Udf5", typeof(string));
        public static readonly EntityColumn Udf6EntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Udf6", typeof(string));
        public static readonly EntityColumn Udf7EntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Udf7", typeof(string));
        public static readonly EntityColumn Udf8EntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "Udf8", typeof(string));
        public static readonly EntityColumn WholesalePriceEntityColumn = new EntityColumn(typeof(viewPOSProductCatalog), "WholesalePrice", typeof(decimal));
        /// <summary>
        /// The properties below follow the descriptors above in the same order, and each passes its
        /// own descriptor to GetColumnValue and SetColumnValue.
        /// </summary>
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public string Brand { get => GetColumnValue<string>(BrandEntityColumn); set => SetColumnValue(BrandEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        public string Category { get => GetColumnValue<string>(CategoryEntityColumn); set => SetColumnValue(CategoryEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Department { get => GetColumnValue<string>(DepartmentEntityColumn); set => SetColumnValue(DepartmentEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public bool IsNonInventory { get => GetColumnValue<bool>(IsNonInventoryEntityColumn); set => SetColumnValue(IsNonInventoryEntityColumn, value); }
        public bool IsUOM { get => GetColumnValue<bool>(IsUOMEntityColumn); set => SetColumnValue(IsUOMEntityColumn, value); }
        public string ItemDimensions { get => GetColumnValue<string>(ItemDimensionsEntityColumn); set => SetColumnValue(ItemDimensionsEntityColumn, value); }
        /// <summary>
        /// Being long?, LabelLayoutId can be read as a value with no layout; every other numeric
        /// property in this row is non-nullable.
        /// </summary>
        public long? LabelLayoutId { get => GetColumnValue<long?>(LabelLayoutIdEntityColumn); set => SetColumnValue(LabelLayoutIdEntityColumn, value); }
        public string MfgPartNum { get => GetColumnValue<string>(MfgPartNumEntityColumn); set => SetColumnValue(MfgPartNumEntityColumn, value); }
        public decimal MinAdvertisedPrice { get => GetColumnValue<decimal>(MinAdvertisedPriceEntityColumn); set => SetColumnValue(MinAdvertisedPriceEntityColumn, value); }
        public decimal Msrp { get => GetColumnValue<decimal>(MsrpEntityColumn); set => SetColumnValue(MsrpEntityColumn, value); }
        /// <summary>
        /// Price reads the same kind of decimal column as Msrp and WholesalePrice. Its value is
        /// whatever the row holds, with no adjustment here.
        /// </summary>
        public decimal Price { get => GetColumnValue<decimal>(PriceEntityColumn); set => SetColumnValue(PriceEntityColumn, value); }
        public string Size1Description { get => GetColumnValue<string>(Size1DescriptionEntityColumn); set => SetColumnValue(Size1DescriptionEntityColumn, value); }
        public string Size2Description { get => GetColumnValue<string>(Size2DescriptionEntityColumn); set => SetColumnValue(Size2DescriptionEntityColumn, value); }
        public string SubCategory { get => GetColumnValue<string>(SubCategoryEntityColumn); set => SetColumnValue(SubCategoryEntityColumn, value); }
        /// <summary>
        /// Each Udf property reads and writes only its own numbered descriptor. For example, Udf1
        /// uses Udf1EntityColumn and never Udf2EntityColumn.
        /// </summary>
        public string Udf1 { get => GetColumnValue<string>(Udf1EntityColumn); set => SetColumnValue(Udf1EntityColumn, value); }
        public string Udf2 { get => GetColumnValue<string>(Udf2EntityColumn); set => SetColumnValue(Udf2EntityColumn, value); }
        public string Udf3 { get => GetColumnValue<string>(Udf3EntityColumn); set => SetColumnValue(Udf3EntityColumn, value); }
        public string Udf4 { get => GetColumnValue<string>(Udf4EntityColumn); set => SetColumnValue(Udf4EntityColumn, value); }
        public string Udf5 { get => GetColumnValue<string>(Udf5EntityColumn); set => SetColumnValue(Udf5EntityColumn, value); }
        public string Udf6 { get => GetColumnValue<string>(Udf6EntityColumn); set => SetColumnValue(Udf6EntityColumn, value); }
        public string Udf7 { get => GetColumnValue<string>(Udf7EntityColumn); set => SetColumnValue(Udf7EntityColumn, value); }
        public string Udf8 { get => GetColumnValue<string>(Udf8EntityColumn); set => SetColumnValue(Udf8EntityColumn, value); }
        /// <summary>
        /// WholesalePrice is the last column, matching the last descriptor above.
        /// </summary>
        public decimal WholesalePrice { get => GetColumnValue<decimal>(WholesalePriceEntityColumn); set => SetColumnValue(WholesalePriceEntityColumn, value); }
    }

    public sealed partial class viewPOSProductCatalog : viewPOSProductCatalogDataRow
    {
        /// <summary>
        /// The public constructor passes the builder up through the protected base constructor.
        /// </summary>
        public viewPOSProductCatalog(DataRowBuilder builder) : base(builder) { }
    }
}
