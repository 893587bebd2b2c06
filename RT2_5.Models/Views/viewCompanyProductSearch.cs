/*
 * Presents one product row as a typed entity. The row holds descriptive text, paired codes and
 * names for department, category, subcategory and vendor, pricing, eight Udf strings and a long
 * run of boolean product flags. Each of the fifty-four static descriptors is built once and shared
 * by all rows, fixing a column name and CLR type. Each property passes its descriptor to the
 * Entity base's GetColumnValue or SetColumnValue. No descriptor in this class gets the extra true
 * argument that other views give one column, and no property checks or relates values to one
 * another.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCompanyProductSearchDataRow : Entity
    {
        /// <summary>
        /// The protected constructor forwards the System.Data DataRowBuilder to Entity; DataTable
        /// supplies builders when it creates rows, so instances arise through the sealed
        /// viewCompanyProductSearch with a builder in hand.
        /// </summary>
        protected viewCompanyProductSearchDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// ProductId carries no extra true argument, unlike Id or POId in sibling views; its type
        /// is plain long, so the property cannot hold null.
        /// </summary>
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "ProductId", typeof(long));
        /// <summary>
        /// Four description strings, Description through Description4, are independent columns;
        /// nothing here falls back from one to another when a value is null or empty.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Description4", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "SkuExtended", typeof(string));
        /// <summary>
        /// Price is non-nullable decimal while VariableMinPrice and VariableMaxPrice further down
        /// are decimal?; the getter type must match each descriptor, so Price uses
        /// GetColumnValue&lt;decimal&gt;.
        /// </summary>
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Price", typeof(decimal));
        /// <summary>
        /// Size1 and Size2 hold the size values, and Size1Description and Size2Description below
        /// hold their paired text; the pairing is by name only, with no link enforced in code.
        /// </summary>
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Size2", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Color", typeof(string));
        public static readonly EntityColumn Size1DescriptionEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Size1Description", typeof(string));
        public static readonly EntityColumn Size2DescriptionEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Size2Description", typeof(string));
        /// <summary>
        /// Department, Category, SubCategory and the primary vendor each come as a string name plus
        /// a code column declared typeof(long?); the nullable code type lets the code be null
        /// instead of a placeholder number such as 0.
        /// </summary>
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Department", typeof(string));
        /// <summary>
        /// typeof(long?) is Nullable&lt;long&gt;, so this descriptor's type differs from the plain
        /// long used for ProductId; keep the property's generic argument as long? to match.
        /// </summary>
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "DepartmentCode", typeof(long?));
        public static readonly EntityColumn CategoryEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Category", typeof(string));
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "CategoryCode", typeof(long?));
        public static readonly EntityColumn SubCategoryEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "SubCategory", typeof(string));
        public static readonly EntityColumn SubCategoryCodeEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "SubCategoryCode", typeof(long?));
        public static readonly EntityColumn BrandEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Brand", typeof(string));
        /// <summary>
        /// The vendor pair is listed id first, then name, the reverse of the department, category
        /// and subcategory pairs; only the names tie each pair together.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorIdEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "PrimaryVendorId", typeof(long?));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "PrimaryVendor", typeof(string));
        /// <summary>
        /// Udf1 through Udf8 are eight plain string columns with identical handling; any meaning
        /// per slot is outside this class.
        /// </summary>
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Udf1", typeof(string));
        public static readonly EntityColumn Udf2EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Udf2", typeof(string));
        public static readonly EntityColumn Udf3EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Udf3", typeof(string));
        public static readonly EntityColumn Udf4EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Udf4", typeof(string));
        public static readonly EntityColumn Udf5EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Udf5", typeof(string));
        public static readonly EntityColumn Udf6EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Udf6", typeof(string));
        public static readonly EntityColumn Udf7EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Udf7", typeof(string));
        public static readonly EntityColumn Udf8EntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Udf8", typeof(string));
        /// <summary>
        /// AverageCost is typed decimal, not decimal?, so null cannot be assigned through its
        /// setter.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "AverageCost", typeof(decimal));
        /// <summary>
        /// From here, apart from the three decimal pricing columns, every column is a bool flag;
        /// each flag is stored and read independently, so combinations such as EnforceSN set while
        /// EnableSN is clear are not prevented here.
        /// </summary>
        public static readonly EntityColumn IsFoodEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsFood", typeof(bool));
        /// <summary>
        /// IsTaxable and UseAltTaxRate are separate flags, and SupplementalTaxRequired is a third;
        /// no tax is computed here, the class only stores the three values.
        /// </summary>
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsTaxable", typeof(bool));
        public static readonly EntityColumn NonReturnableEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "NonReturnable", typeof(bool));
        public static readonly EntityColumn IsTobaccoEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsTobacco", typeof(bool));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn EnableSNEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "EnableSN", typeof(bool));
        public static readonly EntityColumn EnforceSNEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "EnforceSN", typeof(bool));
        public static readonly EntityColumn IsWebItemEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsWebItem", typeof(bool));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Inactive", typeof(bool));
        public static readonly EntityColumn IsFlashItemEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsFlashItem", typeof(bool));
        public static readonly EntityColumn SupplementalTaxRequiredEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "SupplementalTaxRequired", typeof(bool));
        /// <summary>
        /// IsAgeRestricted and IsTobacco are separate columns; setting one does not set the other.
        /// </summary>
        public static readonly EntityColumn IsAgeRestrictedEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsAgeRestricted", typeof(bool));
        public static readonly EntityColumn IsStyleItemEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsStyleItem", typeof(bool));
        public static readonly EntityColumn IsLaborEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsLabor", typeof(bool));
        public static readonly EntityColumn IsCaseProductEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsCaseProduct", typeof(bool));
        /// <summary>
        /// IsVariablePrice sits next to, but is not linked in code to, VariableMinPrice and
        /// VariableMaxPrice; setting the flag neither requires nor clears the bounds.
        /// </summary>
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsVariablePrice", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "IsUOM", typeof(bool));
        /// <summary>
        /// The bounds are decimal?, so either may be null on its own; nothing in this class
        /// compares them, so min 10.00 with max 5.00 passes through the setters unchanged.
        /// </summary>
        public static readonly EntityColumn VariableMinPriceEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "VariableMinPrice", typeof(decimal?));
        public static readonly EntityColumn VariableMaxPriceEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "VariableMaxPrice", typeof(decimal?));
        public static readonly EntityColumn NondiscountEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Nondiscount", typeof(bool));
        public static readonly EntityColumn UseAltTaxRateEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "UseAltTaxRate", typeof(bool));
        /// <summary>
        /// Msrp is a non-nullable decimal separate from Price; the class does not compare the two.
        /// </summary>
        public static readonly EntityColumn MsrpEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "Msrp", typeof(decimal));
        /// <summary>
        /// ReturnRequiresManager is the last descriptor and pairs with the last property below.
        /// </summary>
        public static readonly EntityColumn ReturnRequiresManagerEntityColumn = new EntityColumn(typeof(viewCompanyProductSearch), "ReturnRequiresManager", typeof(bool));
        /// <summary>
        /// Properties run in the same order as the descriptors, each reading and writing only its
        /// own column; the generic argument in GetColumnValue must equal the typeof on the
        /// descriptor, long for ProductId.
        /// </summary>
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        /// <summary>
        /// None of these string properties trims, defaults or converts text; each passes the value
        /// straight through.
        /// </summary>
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        /// <summary>
        /// Price goes through GetColumnValue&lt;decimal&gt; with no rounding or currency handling
        /// in this class.
        /// </summary>
        public decimal Price { get => GetColumnValue<decimal>(PriceEntityColumn); set => SetColumnValue(PriceEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string Size1Description { get => GetColumnValue<string>(Size1DescriptionEntityColumn); set => SetColumnValue(Size1DescriptionEntityColumn, value); }
        public string Size2Description { get => GetColumnValue<string>(Size2DescriptionEntityColumn); set => SetColumnValue(Size2DescriptionEntityColumn, value); }
        public string Department { get => GetColumnValue<string>(DepartmentEntityColumn); set => SetColumnValue(DepartmentEntityColumn, value); }
        /// <summary>
        /// DepartmentCode, CategoryCode, SubCategoryCode and PrimaryVendorId are the four long?
        /// properties; they accept null through the setter, unlike ProductId.
        /// </summary>
        public long? DepartmentCode { get => GetColumnValue<long?>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public string Category { get => GetColumnValue<string>(CategoryEntityColumn); set => SetColumnValue(CategoryEntityColumn, value); }
        public long? CategoryCode { get => GetColumnValue<long?>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
        public string SubCategory { get => GetColumnValue<string>(SubCategoryEntityColumn); set => SetColumnValue(SubCategoryEntityColumn, value); }
        public long? SubCategoryCode { get => GetColumnValue<long?>(SubCategoryCodeEntityColumn); set => SetColumnValue(SubCategoryCodeEntityColumn, value); }
        public string Brand { get => GetColumnValue<string>(BrandEntityColumn); set => SetColumnValue(BrandEntityColumn, value); }
        public long? PrimaryVendorId { get => GetColumnValue<long?>(PrimaryVendorIdEntityColumn); set => SetColumnValue(PrimaryVendorIdEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        /// <summary>
        /// The Udf properties are identical apart from their descriptor; adding a Udf9 would need
        /// both a new descriptor and a new property pointing at it.
        /// </summary>
        public string Udf1 { get => GetColumnValue<string>(Udf1EntityColumn); set => SetColumnValue(Udf1EntityColumn, value); }
        public string Udf2 { get => GetColumnValue<string>(Udf2EntityColumn); set => SetColumnValue(Udf2EntityColumn, value); }
        public string Udf3 { get => GetColumnValue<string>(Udf3EntityColumn); set => SetColumnValue(Udf3EntityColumn, value); }
        public string Udf4 { get => GetColumnValue<string>(Udf4EntityColumn); set => SetColumnValue(Udf4EntityColumn, value); }
        public string Udf5 { get => GetColumnValue<string>(Udf5EntityColumn); set => SetColumnValue(Udf5EntityColumn, value); }
        public string Udf6 { get => GetColumnValue<string>(Udf6EntityColumn); set => SetColumnValue(Udf6EntityColumn, value); }
        public string Udf7 { get => GetColumnValue<string>(Udf7EntityColumn); set => SetColumnValue(Udf7EntityColumn, value); }
        public string Udf8 { get => GetColumnValue<string>(Udf8EntityColumn); set => SetColumnValue(Udf8EntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        /// <summary>
        /// Each bool property is non-nullable, so the setter takes only true or false.
        /// </summary>
        public bool IsFood { get => GetColumnValue<bool>(IsFoodEntityColumn); set => SetColumnValue(IsFoodEntityColumn, value); }
        public bool IsTaxable { get => GetColumnValue<bool>(IsTaxableEntityColumn); set => SetColumnValue(IsTaxableEntityColumn, value); }
        public bool NonReturnable { get => GetColumnValue<bool>(NonReturnableEntityColumn); set => SetColumnValue(NonReturnableEntityColumn, value); }
        public bool IsTobacco { get => GetColumnValue<bool>(IsTobaccoEntityColumn); set => SetColumnValue(IsTobaccoEntityColumn, value); }
        public bool IsNonInventory { get => GetColumnValue<bool>(IsNonInventoryEntityColumn); set => SetColumnValue(IsNonInventoryEntityColumn, value); }
        public bool EnableSN { get => GetColumnValue<bool>(EnableSNEntityColumn); set => SetColumnValue(EnableSNEntityColumn, value); }
        /// <summary>
        /// EnforceSN and EnableSN are written separately; setting one leaves the other unchanged.
        /// </summary>
        public bool EnforceSN { get => GetColumnValue<bool>(EnforceSNEntityColumn); set => SetColumnValue(EnforceSNEntityColumn, value); }
        public bool IsWebItem { get => GetColumnValue<bool>(IsWebItemEntityColumn); set => SetColumnValue(IsWebItemEntityColumn, value); }
        /// <summary>
        /// Inactive is stored as given; the class does not filter or hide inactive rows.
        /// </summary>
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public bool IsFlashItem { get => GetColumnValue<bool>(IsFlashItemEntityColumn); set => SetColumnValue(IsFlashItemEntityColumn, value); }
        public bool SupplementalTaxRequired { get => GetColumnValue<bool>(SupplementalTaxRequiredEntityColumn); set => SetColumnValue(SupplementalTaxRequiredEntityColumn, value); }
        public bool IsAgeRestricted { get => GetColumnValue<bool>(IsAgeRestrictedEntityColumn); set => SetColumnValue(IsAgeRestrictedEntityColumn, value); }
        public bool IsStyleItem { get => GetColumnValue<bool>(IsStyleItemEntityColumn); set => SetColumnValue(IsStyleItemEntityColumn, value); }
        public bool IsLabor { get => GetColumnValue<bool>(IsLaborEntityColumn); set => SetColumnValue(IsLaborEntityColumn, value); }
        public bool IsCaseProduct { get => GetColumnValue<bool>(IsCaseProductEntityColumn); set => SetColumnValue(IsCaseProductEntityColumn, value); }
        public bool IsVariablePrice { get => GetColumnValue<bool>(IsVariablePriceEntityColumn); set => SetColumnValue(IsVariablePriceEntityColumn, value); }
        public bool IsUOM { get => GetColumnValue<bool>(IsUOMEntityColumn); set => SetColumnValue(IsUOMEntityColumn, value); }
        /// <summary>
        /// VariableMinPrice and VariableMaxPrice return decimal?, so callers must handle the null
        /// case, for example with GetValueOrDefault, before comparing a price such as 7.50 against
        /// them.
        /// </summary>
        public decimal? VariableMinPrice { get => GetColumnValue<decimal?>(VariableMinPriceEntityColumn); set => SetColumnValue(VariableMinPriceEntityColumn, value); }
        public decimal? VariableMaxPrice { get => GetColumnValue<decimal?>(VariableMaxPriceEntityColumn); set => SetColumnValue(VariableMaxPriceEntityColumn, value); }
        public bool Nondiscount { get => GetColumnValue<bool>(NondiscountEntityColumn); set => SetColumnValue(NondiscountEntityColumn, value); }
        public bool UseAltTaxRate { get => GetColumnValue<bool>(UseAltTaxRateEntityColumn); set => SetColumnValue(UseAltTaxRateEntityColumn, value); }
        /// <summary>
        /// Msrp is a plain decimal like Price and AverageCost.
        /// </summary>
        public decimal Msrp { get => GetColumnValue<decimal>(MsrpEntityColumn); set => SetColumnValue(MsrpEntityColumn, value); }
        /// <summary>
        /// Last property, matching the last descriptor; a new column needs a descriptor and a
        /// property added as a pair.
        /// </summary>
        public bool ReturnRequiresManager { get => GetColumnValue<bool>(ReturnRequiresManagerEntityColumn); set => SetColumnValue(ReturnRequiresManagerEntityColumn, value); }
    }

    public sealed partial class viewCompanyProductSearch : viewCompanyProductSearchDataRow
    {
        /// <summary>
        /// Sealed concrete row type named by every descriptor's typeof; its public constructor
        /// forwards the builder to the protected base constructor.
        /// </summary>
        public viewCompanyProductSearch(DataRowBuilder builder) : base(builder) { }
    }
}
