/*
 * Gives typed read and write access to one row of a 99-column record whose column names describe a
 * product: identifiers, prices and costs, descriptions, vendor, category, serial-number and web
 * flags, and eight Udf text fields. The abstract viewProductCatalogLookupDataRow holds one static
 * EntityColumn descriptor per column and one property per descriptor. Every getter calls the
 * inherited GetColumnValue<T> with that descriptor, and every setter calls SetColumnValue with it.
 * The sealed viewProductCatalogLookup is the concrete type declared here and adds only a public
 * constructor. Both constructors take a System.Data.DataRowBuilder and hand it to the base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductCatalogLookupDataRow : Entity
    {
        /// <summary>
        /// Protected, so only a subclass such as viewProductCatalogLookup can run it. The
        /// DataRowBuilder is passed straight to Entity without being read here. DataRowBuilder has
        /// no public constructor in .NET, so a row of this kind is reached through a DataTable
        /// creating it, not by calling new with a builder made by hand.
        /// </summary>
        protected viewProductCatalogLookupDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Descriptor for the Id column, typed long. It is the only one of the 99 built with a
        /// fourth, boolean argument, and what that flag means lies inside EntityColumn. Every
        /// descriptor names typeof(viewProductCatalogLookup), the sealed subclass, rather than this
        /// abstract class. The property name and the column-name string are separate, so renaming
        /// one does not change the other.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Id", typeof(long), true);
        /// <summary>
        /// AllowOnNormPo through AllowOnTransfer are the six descriptors declared bool?, and they
        /// are the only nullable flags. Every other flag, from AllowPriceChange on, is plain bool.
        /// The matching properties use the same nullable type, so callers must treat a missing
        /// value (null) as a third case rather than as false.
        /// </summary>
        public static readonly EntityColumn AllowOnNormPoEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "AllowOnNormPo", typeof(bool?));
        public static readonly EntityColumn AllowOnSalesEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "AllowOnSales", typeof(bool?));
        public static readonly EntityColumn AllowOnSalesOrderEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "AllowOnSalesOrder", typeof(bool?));
        public static readonly EntityColumn AllowOnSalesPoEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "AllowOnSalesPo", typeof(bool?));
        public static readonly EntityColumn AllowOnServiceOrderEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "AllowOnServiceOrder", typeof(bool?));
        public static readonly EntityColumn AllowOnTransferEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "AllowOnTransfer", typeof(bool?));
        /// <summary>
        /// AllowPriceChange and AllowPriceLevels start the run of non-nullable bool flags. Their
        /// properties are typed bool, so the type offers no null state to express an unset flag.
        /// </summary>
        public static readonly EntityColumn AllowPriceChangeEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "AllowPriceChange", typeof(bool));
        public static readonly EntityColumn AllowPriceLevelsEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "AllowPriceLevels", typeof(bool));
        /// <summary>
        /// AverageCost is one of eleven non-nullable decimal descriptors, along with CatalogPrice,
        /// Margin, the three Markup columns, MinAdvertisedPrice, Msrp, PreferredMargin, SpiffAmount
        /// and WholesalePrice. Only LastCost, LastPrice, VariableMaxPrice and VariableMinPrice are
        /// decimal?.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "AverageCost", typeof(decimal));
        /// <summary>
        /// Brand holds text, while BrandId, next, holds a nullable long. The pair is read and
        /// written independently, and nothing here keeps one in step with the other when either
        /// property is set.
        /// </summary>
        public static readonly EntityColumn BrandEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Brand", typeof(string));
        public static readonly EntityColumn BrandIdEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "BrandId", typeof(long?));
        /// <summary>
        /// CatagoryName and SubCatagoryName keep that spelling in both the descriptor string and
        /// the property. A search for the other spelling finds CategoryCode and SubCategoryCode,
        /// which are separate long? columns.
        /// </summary>
        public static readonly EntityColumn CatagoryNameEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "CatagoryName", typeof(string));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "CategoryCode", typeof(long?));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Color", typeof(string));
        /// <summary>
        /// CreateDate is the only date column and is DateTime?, so a row can report no creation
        /// date. CreatedBy and ModifiedBy, by contrast, are non-nullable long.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "CreateDate", typeof(DateTime?));
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "CreatedBy", typeof(long));
        /// <summary>
        /// DefaultMax and DefaultMin are both int and are stored independently. Nothing in this
        /// type compares them, so a row holding DefaultMin 10 and DefaultMax 5 is not flagged here.
        /// </summary>
        public static readonly EntityColumn DefaultMaxEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "DefaultMax", typeof(int));
        public static readonly EntityColumn DefaultMinEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "DefaultMin", typeof(int));
        /// <summary>
        /// DefaultReturnType is declared long, not an enum type, so its property returns the raw
        /// number stored in the column.
        /// </summary>
        public static readonly EntityColumn DefaultReturnTypeEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "DefaultReturnType", typeof(long));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "DepartmentCode", typeof(long?));
        public static readonly EntityColumn DepartmentNameEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "DepartmentName", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Description4", typeof(string));
        /// <summary>
        /// EnableSN, its three EnableSNPrompt columns and EnforceSN form five separate bool
        /// descriptors. Each is read and written on its own, so turning EnableSN off through this
        /// type leaves the other four as they were.
        /// </summary>
        public static readonly EntityColumn EnableSNEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "EnableSN", typeof(bool));
        public static readonly EntityColumn EnableSNPromptAddItemEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "EnableSNPromptAddItem", typeof(bool));
        public static readonly EntityColumn EnableSNPromptCompleteEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "EnableSNPromptComplete", typeof(bool));
        public static readonly EntityColumn EnableSNPromptTenderEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "EnableSNPromptTender", typeof(bool));
        public static readonly EntityColumn EnforceSNEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "EnforceSN", typeof(bool));
        /// <summary>
        /// Inactive is a plain bool column exposed as stored; this type applies no filtering by it.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Inactive", typeof(bool));
        /// <summary>
        /// IsAgeRestricted pairs with MinAgeRestriction (int) further down, but the two are
        /// separate columns. A row can carry MinAgeRestriction 21 while IsAgeRestricted is false,
        /// and this type does not reconcile them.
        /// </summary>
        public static readonly EntityColumn IsAgeRestrictedEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "IsAgeRestricted", typeof(bool));
        public static readonly EntityColumn IsCaseProductEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "IsCaseProduct", typeof(bool));
        public static readonly EntityColumn IsFlashItemEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "IsFlashItem", typeof(bool));
        public static readonly EntityColumn IsFoodEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "IsFood", typeof(bool));
        public static readonly EntityColumn IsLaborEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "IsLabor", typeof(bool));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn IsStyleItemEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "IsStyleItem", typeof(bool));
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "IsTaxable", typeof(bool));
        public static readonly EntityColumn IsTobaccoEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "IsTobacco", typeof(bool));
        /// <summary>
        /// After Id, the descriptors follow ordinal alphabetical order of the column names, with
        /// uppercase before lowercase, so NonReturnable precedes Nondiscount. The properties below
        /// repeat the same order, each using the same type as its descriptor.
        /// </summary>
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "IsUOM", typeof(bool));
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "IsVariablePrice", typeof(bool));
        public static readonly EntityColumn IsWebFeaturedEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "IsWebFeatured", typeof(bool));
        public static readonly EntityColumn IsWebItemEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "IsWebItem", typeof(bool));
        public static readonly EntityColumn IsWebPublishedEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "IsWebPublished", typeof(bool));
        /// <summary>
        /// ItemDimensions is a single string rather than separate numeric columns, and this type
        /// does no parsing of it.
        /// </summary>
        public static readonly EntityColumn ItemDimensionsEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "ItemDimensions", typeof(string));
        public static readonly EntityColumn LabelLayoutIdEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "LabelLayoutId", typeof(long?));
        /// <summary>
        /// LastCost and LastPrice are decimal?, unlike AverageCost and CatalogPrice. A row with no
        /// recorded last cost or price can therefore hold null rather than 0.
        /// </summary>
        public static readonly EntityColumn LastCostEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "LastCost", typeof(decimal?));
        public static readonly EntityColumn LastPriceEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "LastPrice", typeof(decimal?));
        /// <summary>
        /// Margin, MarkupCost, MarkupCostMaintain and MarkupCostPercent are four independent
        /// decimal columns. No property in this type computes one of them from another.
        /// </summary>
        public static readonly EntityColumn MarginEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Margin", typeof(decimal));
        public static readonly EntityColumn MarkupCostEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "MarkupCost", typeof(decimal));
        public static readonly EntityColumn MarkupCostMaintainEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "MarkupCostMaintain", typeof(decimal));
        public static readonly EntityColumn MarkupCostPercentEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "MarkupCostPercent", typeof(decimal));
        /// <summary>
        /// MfgPartNum, PrimaryVendorItemNum, Sku and SkuExtended are all strings, so leading zeros
        /// or letters in a part or item number stay as text rather than being turned into numbers.
        /// </summary>
        public static readonly EntityColumn MfgPartNumEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "MfgPartNum", typeof(string));
        public static readonly EntityColumn MinAdvertisedPriceEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "MinAdvertisedPrice", typeof(decimal));
        /// <summary>
        /// MinAgeRestriction is a non-nullable int, so its property has no null state for a row
        /// with no age limit.
        /// </summary>
        public static readonly EntityColumn MinAgeRestrictionEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "MinAgeRestriction", typeof(int));
        /// <summary>
        /// ModifiedBy holds a long like CreatedBy. This set has no modified-date column alongside
        /// CreateDate.
        /// </summary>
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "ModifiedBy", typeof(long));
        public static readonly EntityColumn MsrpEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Msrp", typeof(decimal));
        public static readonly EntityColumn NonCommissionEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "NonCommission", typeof(bool));
        public static readonly EntityColumn NonReturnableEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "NonReturnable", typeof(bool));
        public static readonly EntityColumn NondiscountEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Nondiscount", typeof(bool));
        /// <summary>
        /// Notes and NotesInternal are separate string columns. Their descriptors carry only a name
        /// and a type, with no length given.
        /// </summary>
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Notes", typeof(string));
        public static readonly EntityColumn NotesInternalEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "NotesInternal", typeof(string));
        public static readonly EntityColumn PreferredMarginEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "PreferredMargin", typeof(decimal));
        /// <summary>
        /// PrimaryImageUrl is stored as a plain string. Neither its descriptor nor its property
        /// applies a URI type or any check.
        /// </summary>
        public static readonly EntityColumn PrimaryImageUrlEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "PrimaryImageUrl", typeof(string));
        /// <summary>
        /// PrimaryVendor (string) and PrimaryVendorId (long?) sit side by side, as Brand and
        /// BrandId do, and are set independently.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn PrimaryVendorIdEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "PrimaryVendorId", typeof(long?));
        public static readonly EntityColumn PrimaryVendorItemNumEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "PrimaryVendorItemNum", typeof(string));
        /// <summary>
        /// ProductStatusId is long? and ProductStatusName is a string. Nothing here ties them, so a
        /// null id may sit beside any name.
        /// </summary>
        public static readonly EntityColumn ProductStatusIdEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "ProductStatusId", typeof(long?));
        public static readonly EntityColumn ProductStatusNameEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "ProductStatusName", typeof(string));
        public static readonly EntityColumn PromoTagEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "PromoTag", typeof(string));
        public static readonly EntityColumn ReturnRequiresManagerEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "ReturnRequiresManager", typeof(bool));
        /// <summary>
        /// Size1, Size2 and their two Description columns are four strings, so a size such as 10 is
        /// held as text, not as a number.
        /// </summary>
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Size1", typeof(string));
        public static readonly EntityColumn Size1DescriptionEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Size1Description", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Size2", typeof(string));
        public static readonly EntityColumn Size2DescriptionEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Size2Description", typeof(string));
        /// <summary>
        /// Sku is a string. SkuGenerationType, two lines down, is the only short column in the set,
        /// and its property uses short to match.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "SkuExtended", typeof(string));
        public static readonly EntityColumn SkuGenerationTypeEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "SkuGenerationType", typeof(short));
        public static readonly EntityColumn SoldAsEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "SoldAs", typeof(string));
        /// <summary>
        /// SpiffAmount is a non-nullable decimal like the other amount columns, so its property
        /// cannot return null.
        /// </summary>
        public static readonly EntityColumn SpiffAmountEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "SpiffAmount", typeof(decimal));
        public static readonly EntityColumn SubCatagoryNameEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "SubCatagoryName", typeof(string));
        public static readonly EntityColumn SubCategoryCodeEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "SubCategoryCode", typeof(long?));
        public static readonly EntityColumn SupplementalTaxRequiredEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "SupplementalTaxRequired", typeof(bool));
        /// <summary>
        /// Udf1 to Udf8 are eight string descriptors with nothing but their number to tell them
        /// apart. This code does not fix what each one holds.
        /// </summary>
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Udf1", typeof(string));
        public static readonly EntityColumn Udf2EntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Udf2", typeof(string));
        public static readonly EntityColumn Udf3EntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Udf3", typeof(string));
        public static readonly EntityColumn Udf4EntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Udf4", typeof(string));
        public static readonly EntityColumn Udf5EntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Udf5", typeof(string));
        public static readonly EntityColumn Udf6EntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Udf6", typeof(string));
        public static readonly EntityColumn Udf7EntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Udf7", typeof(string));
        public static readonly EntityColumn Udf8EntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "Udf8", typeof(string));
        /// <summary>
        /// UseAltTaxRate and SupplementalTaxRequired are bool flags separate from IsTaxable, and
        /// this type does not combine them.
        /// </summary>
        public static readonly EntityColumn UseAltTaxRateEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "UseAltTaxRate", typeof(bool));
        /// <summary>
        /// VariableMaxPrice and VariableMinPrice are decimal? and sit apart from the bool
        /// IsVariablePrice. This type neither requires them when IsVariablePrice is true nor checks
        /// their order, so VariableMinPrice 20 with VariableMaxPrice 10 passes through these
        /// members unchanged.
        /// </summary>
        public static readonly EntityColumn VariableMaxPriceEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "VariableMaxPrice", typeof(decimal?));
        public static readonly EntityColumn VariableMinPriceEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "VariableMinPrice", typeof(decimal?));
        /// <summary>
        /// WeightUnit is text, and the set holds no numeric weight column beside it.
        /// </summary>
        public static readonly EntityColumn WeightUnitEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "WeightUnit", typeof(string));
        public static readonly EntityColumn WholesalePriceEntityColumn = new EntityColumn(typeof(viewProductCatalogLookup), "WholesalePrice", typeof(decimal));
        /// <summary>
        /// Each of the 99 properties reads and writes through the static descriptor of the same
        /// name, with the same type the descriptor declares. Id, for example, calls
        /// GetColumnValue&lt;long&gt;(IdEntityColumn) and SetColumnValue(IdEntityColumn, value).
        /// Because the descriptors are static, every row shares them, while each row's values sit
        /// behind the inherited calls. Change a descriptor and its property together so their types
        /// stay equal.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        /// <summary>
        /// The six AllowOn properties return bool?, so code such as if (row.AllowOnSales) does not
        /// compile. Callers need row.AllowOnSales == true or GetValueOrDefault(), both of which
        /// treat null as false.
        /// </summary>
        public bool? AllowOnNormPo { get => GetColumnValue<bool?>(AllowOnNormPoEntityColumn); set => SetColumnValue(AllowOnNormPoEntityColumn, value); }
        public bool? AllowOnSales { get => GetColumnValue<bool?>(AllowOnSalesEntityColumn); set => SetColumnValue(AllowOnSalesEntityColumn, value); }
        public bool? AllowOnSalesOrder { get => GetColumnValue<bool?>(AllowOnSalesOrderEntityColumn); set => SetColumnValue(AllowOnSalesOrderEntityColumn, value); }
        public bool? AllowOnSalesPo { get => GetColumnValue<bool?>(AllowOnSalesPoEntityColumn); set => SetColumnValue(AllowOnSalesPoEntityColumn, value); }
        public bool? AllowOnServiceOrder { get => GetColumnValue<bool?>(AllowOnServiceOrderEntityColumn); set => SetColumnValue(AllowOnServiceOrderEntityColumn, value); }
        public bool? AllowOnTransfer { get => GetColumnValue<bool?>(AllowOnTransferEntityColumn); set => SetColumnValue(AllowOnTransferEntityColumn, value); }
        /// <summary>
        /// Plain bool properties: reading AllowPriceChange yields true or false, never null.
        /// </summary>
        public bool AllowPriceChange { get => GetColumnValue<bool>(AllowPriceChangeEntityColumn); set => SetColumnValue(AllowPriceChangeEntityColumn, value); }
        public bool AllowPriceLevels { get => GetColumnValue<bool>(AllowPriceLevelsEntityColumn); set => SetColumnValue(AllowPriceLevelsEntityColumn, value); }
        /// <summary>
        /// Decimal getters pass decimal as the type argument, matching their decimal descriptors.
        /// Changing the property type without changing the descriptor leaves the two disagreeing.
        /// </summary>
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        public string Brand { get => GetColumnValue<string>(BrandEntityColumn); set => SetColumnValue(BrandEntityColumn, value); }
        public long? BrandId { get => GetColumnValue<long?>(BrandIdEntityColumn); set => SetColumnValue(BrandIdEntityColumn, value); }
        public string CatagoryName { get => GetColumnValue<string>(CatagoryNameEntityColumn); set => SetColumnValue(CatagoryNameEntityColumn, value); }
        public decimal CatalogPrice { get => GetColumnValue<decimal>(CatalogPriceEntityColumn); set => SetColumnValue(CatalogPriceEntityColumn, value); }
        public long? CategoryCode { get => GetColumnValue<long?>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        /// <summary>
        /// CreateDate returns DateTime?, so test HasValue before reading .Value. On a null date,
        /// .Value throws InvalidOperationException.
        /// </summary>
        public DateTime? CreateDate { get => GetColumnValue<DateTime?>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long CreatedBy { get => GetColumnValue<long>(CreatedByEntityColumn); set => SetColumnValue(CreatedByEntityColumn, value); }
        /// <summary>
        /// DefaultMax and DefaultMin return int, so the return type itself gives callers no null
        /// case to test for.
        /// </summary>
        public int DefaultMax { get => GetColumnValue<int>(DefaultMaxEntityColumn); set => SetColumnValue(DefaultMaxEntityColumn, value); }
        public int DefaultMin { get => GetColumnValue<int>(DefaultMinEntityColumn); set => SetColumnValue(DefaultMinEntityColumn, value); }
        public long DefaultReturnType { get => GetColumnValue<long>(DefaultReturnTypeEntityColumn); set => SetColumnValue(DefaultReturnTypeEntityColumn, value); }
        public long? DepartmentCode { get => GetColumnValue<long?>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public string DepartmentName { get => GetColumnValue<string>(DepartmentNameEntityColumn); set => SetColumnValue(DepartmentNameEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        /// <summary>
        /// Each serial-number property writes only its own column. Setting EnableSN to false
        /// through this property does not touch EnforceSN or the prompt flags.
        /// </summary>
        public bool EnableSN { get => GetColumnValue<bool>(EnableSNEntityColumn); set => SetColumnValue(EnableSNEntityColumn, value); }
        public bool EnableSNPromptAddItem { get => GetColumnValue<bool>(EnableSNPromptAddItemEntityColumn); set => SetColumnValue(EnableSNPromptAddItemEntityColumn, value); }
        public bool EnableSNPromptComplete { get => GetColumnValue<bool>(EnableSNPromptCompleteEntityColumn); set => SetColumnValue(EnableSNPromptCompleteEntityColumn, value); }
        public bool EnableSNPromptTender { get => GetColumnValue<bool>(EnableSNPromptTenderEntityColumn); set => SetColumnValue(EnableSNPromptTenderEntityColumn, value); }
        public bool EnforceSN { get => GetColumnValue<bool>(EnforceSNEntityColumn); set => SetColumnValue(EnforceSNEntityColumn, value); }
        /// <summary>
        /// Inactive is read per row, and the getter does not filter or hide inactive rows.
        /// </summary>
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public bool IsAgeRestricted { get => GetColumnValue<bool>(IsAgeRestrictedEntityColumn); set => SetColumnValue(IsAgeRestrictedEntityColumn, value); }
        public bool IsCaseProduct { get => GetColumnValue<bool>(IsCaseProductEntityColumn); set => SetColumnValue(IsCaseProductEntityColumn, value); }
        public bool IsFlashItem { get => GetColumnValue<bool>(IsFlashItemEntityColumn); set => SetColumnValue(IsFlashItemEntityColumn, value); }
        public bool IsFood { get => GetColumnValue<bool>(IsFoodEntityColumn); set => SetColumnValue(IsFoodEntityColumn, value); }
        public bool IsLabor { get => GetColumnValue<bool>(IsLaborEntityColumn); set => SetColumnValue(IsLaborEntityColumn, value); }
        public bool IsNonInventory { get => GetColumnValue<bool>(IsNonInventoryEntityColumn); set => SetColumnValue(IsNonInventoryEntityColumn, value); }
        public bool IsStyleItem { get => GetColumnValue<bool>(IsStyleItemEntityColumn); set => SetColumnValue(IsStyleItemEntityColumn, value); }
        public bool IsTaxable { get => GetColumnValue<bool>(IsTaxableEntityColumn); set => SetColumnValue(IsTaxableEntityColumn, value); }
        public bool IsTobacco { get => GetColumnValue<bool>(IsTobaccoEntityColumn); set => SetColumnValue(IsTobaccoEntityColumn, value); }
        public bool IsUOM { get => GetColumnValue<bool>(IsUOMEntityColumn); set => SetColumnValue(IsUOMEntityColumn, value); }
        public bool IsVariablePrice { get => GetColumnValue<bool>(IsVariablePriceEntityColumn); set => SetColumnValue(IsVariablePriceEntityColumn, value); }
        public bool IsWebFeatured { get => GetColumnValue<bool>(IsWebFeaturedEntityColumn); set => SetColumnValue(IsWebFeaturedEntityColumn, value); }
        public bool IsWebItem { get => GetColumnValue<bool>(IsWebItemEntityColumn); set => SetColumnValue(IsWebItemEntityColumn, value); }
        public bool IsWebPublished { get => GetColumnValue<bool>(IsWebPublishedEntityColumn); set => SetColumnValue(IsWebPublishedEntityColumn, value); }
        public string ItemDimensions { get => GetColumnValue<string>(ItemDimensionsEntityColumn); set => SetColumnValue(ItemDimensionsEntityColumn, value); }
        public long? LabelLayoutId { get => GetColumnValue<long?>(LabelLayoutIdEntityColumn); set => SetColumnValue(LabelLayoutIdEntityColumn, value); }
        /// <summary>
        /// LastCost and LastPrice return decimal?. Arithmetic such as row.LastCost * 2 lifts to
        /// decimal? and yields null when LastCost is null, so callers wanting 0 need ?? 0m.
        /// </summary>
        public decimal? LastCost { get => GetColumnValue<decimal?>(LastCostEntityColumn); set => SetColumnValue(LastCostEntityColumn, value); }
        public decimal? LastPrice { get => GetColumnValue<decimal?>(LastPriceEntityColumn); set => SetColumnValue(LastPriceEntityColumn, value); }
        public decimal Margin { get => GetColumnValue<decimal>(MarginEntityColumn); set => SetColumnValue(MarginEntityColumn, value); }
        public decimal MarkupCost { get => GetColumnValue<decimal>(MarkupCostEntityColumn); set => SetColumnValue(MarkupCostEntityColumn, value); }
        public decimal MarkupCostMaintain { get => GetColumnValue<decimal>(MarkupCostMaintainEntityColumn); set => SetColumnValue(MarkupCostMaintainEntityColumn, value); }
        public decimal MarkupCostPercent { get => GetColumnValue<decimal>(MarkupCostPercentEntityColumn); set => SetColumnValue(MarkupCostPercentEntityColumn, value); }
        public string MfgPartNum { get => GetColumnValue<string>(MfgPartNumEntityColumn); set => SetColumnValue(MfgPartNumEntityColumn, value); }
        public decimal MinAdvertisedPrice { get => GetColumnValue<decimal>(MinAdvertisedPriceEntityColumn); set => SetColumnValue(MinAdvertisedPriceEntityColumn, value); }
        /// <summary>
        /// MinAgeRestriction is read separately from IsAgeRestricted, so code asking whether a row
        /// is age restricted has to read both values itself.
        /// </summary>
        public int MinAgeRestriction { get => GetColumnValue<int>(MinAgeRestrictionEntityColumn); set => SetColumnValue(MinAgeRestrictionEntityColumn, value); }
        public long ModifiedBy { get => GetColumnValue<long>(ModifiedByEntityColumn); set => SetColumnValue(ModifiedByEntityColumn, value); }
        public decimal Msrp { get => GetColumnValue<decimal>(MsrpEntityColumn); set => SetColumnValue(MsrpEntityColumn, value); }
        public bool NonCommission { get => GetColumnValue<bool>(NonCommissionEntityColumn); set => SetColumnValue(NonCommissionEntityColumn, value); }
        public bool NonReturnable { get => GetColumnValue<bool>(NonReturnableEntityColumn); set => SetColumnValue(NonReturnableEntityColumn, value); }
        public bool Nondiscount { get => GetColumnValue<bool>(NondiscountEntityColumn); set => SetColumnValue(NondiscountEntityColumn, value); }
        public string Notes { get => GetColumnValue<string>(NotesEntityColumn); set => SetColumnValue(NotesEntityColumn, value); }
        public string NotesInternal { get => GetColumnValue<string>(NotesInternalEntityColumn); set => SetColumnValue(NotesInternalEntityColumn, value); }
        public decimal PreferredMargin { get => GetColumnValue<decimal>(PreferredMarginEntityColumn); set => SetColumnValue(PreferredMarginEntityColumn, value); }
        public string PrimaryImageUrl { get => GetColumnValue<string>(PrimaryImageUrlEntityColumn); set => SetColumnValue(PrimaryImageUrlEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        public long? PrimaryVendorId { get => GetColumnValue<long?>(PrimaryVendorIdEntityColumn); set => SetColumnValue(PrimaryVendorIdEntityColumn, value); }
        public string PrimaryVendorItemNum { get => GetColumnValue<string>(PrimaryVendorItemNumEntityColumn); set => SetColumnValue(PrimaryVendorItemNumEntityColumn, value); }
        /// <summary>
        /// ProductStatusId returns long?, so row.ProductStatusId == 3 is false when the id is null
        /// rather than throwing.
        /// </summary>
        public long? ProductStatusId { get => GetColumnValue<long?>(ProductStatusIdEntityColumn); set => SetColumnValue(ProductStatusIdEntityColumn, value); }
        public string ProductStatusName { get => GetColumnValue<string>(ProductStatusNameEntityColumn); set => SetColumnValue(ProductStatusNameEntityColumn, value); }
        public string PromoTag { get => GetColumnValue<string>(PromoTagEntityColumn); set => SetColumnValue(PromoTagEntityColumn, value); }
        public bool ReturnRequiresManager { get => GetColumnValue<bool>(ReturnRequiresManagerEntityColumn); set => SetColumnValue(ReturnRequiresManagerEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size1Description { get => GetColumnValue<string>(Size1DescriptionEntityColumn); set => SetColumnValue(Size1DescriptionEntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Size2Description { get => GetColumnValue<string>(Size2DescriptionEntityColumn); set => SetColumnValue(Size2DescriptionEntityColumn, value); }
        /// <summary>
        /// Sku and SkuExtended return strings as stored; these properties do no trimming or case
        /// change.
        /// </summary>
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        /// <summary>
        /// SkuGenerationType uses short, the one 16-bit column. Assigning an int value needs an
        /// explicit cast, as in row.SkuGenerationType = (short)2.
        /// </summary>
        public short SkuGenerationType { get => GetColumnValue<short>(SkuGenerationTypeEntityColumn); set => SetColumnValue(SkuGenerationTypeEntityColumn, value); }
        public string SoldAs { get => GetColumnValue<string>(SoldAsEntityColumn); set => SetColumnValue(SoldAsEntityColumn, value); }
        public decimal SpiffAmount { get => GetColumnValue<decimal>(SpiffAmountEntityColumn); set => SetColumnValue(SpiffAmountEntityColumn, value); }
        public string SubCatagoryName { get => GetColumnValue<string>(SubCatagoryNameEntityColumn); set => SetColumnValue(SubCatagoryNameEntityColumn, value); }
        public long? SubCategoryCode { get => GetColumnValue<long?>(SubCategoryCodeEntityColumn); set => SetColumnValue(SubCategoryCodeEntityColumn, value); }
        public bool SupplementalTaxRequired { get => GetColumnValue<bool>(SupplementalTaxRequiredEntityColumn); set => SetColumnValue(SupplementalTaxRequiredEntityColumn, value); }
        /// <summary>
        /// The eight Udf properties differ only in the descriptor they pass. If two properties
        /// pointed at each other's descriptors, their data would swap fields, since nothing else
        /// tells them apart.
        /// </summary>
        public string Udf1 { get => GetColumnValue<string>(Udf1EntityColumn); set => SetColumnValue(Udf1EntityColumn, value); }
        public string Udf2 { get => GetColumnValue<string>(Udf2EntityColumn); set => SetColumnValue(Udf2EntityColumn, value); }
        public string Udf3 { get => GetColumnValue<string>(Udf3EntityColumn); set => SetColumnValue(Udf3EntityColumn, value); }
        public string Udf4 { get => GetColumnValue<string>(Udf4EntityColumn); set => SetColumnValue(Udf4EntityColumn, value); }
        public string Udf5 { get => GetColumnValue<string>(Udf5EntityColumn); set => SetColumnValue(Udf5EntityColumn, value); }
        public string Udf6 { get => GetColumnValue<string>(Udf6EntityColumn); set => SetColumnValue(Udf6EntityColumn, value); }
        public string Udf7 { get => GetColumnValue<string>(Udf7EntityColumn); set => SetColumnValue(Udf7EntityColumn, value); }
        public string Udf8 { get => GetColumnValue<string>(Udf8EntityColumn); set => SetColumnValue(Udf8EntityColumn, value); }
        public bool UseAltTaxRate { get => GetColumnValue<bool>(UseAltTaxRateEntityColumn); set => SetColumnValue(UseAltTaxRateEntityColumn, value); }
        /// <summary>
        /// VariableMaxPrice and VariableMinPrice return decimal?. A comparison such as
        /// row.VariableMinPrice &gt; row.VariableMaxPrice yields false when either is null, so such
        /// a check never fires for missing values.
        /// </summary>
        public decimal? VariableMaxPrice { get => GetColumnValue<decimal?>(VariableMaxPriceEntityColumn); set => SetColumnValue(VariableMaxPriceEntityColumn, value); }
        public decimal? VariableMinPrice { get => GetColumnValue<decimal?>(VariableMinPriceEntityColumn); set => SetColumnValue(VariableMinPriceEntityColumn, value); }
        public string WeightUnit { get => GetColumnValue<string>(WeightUnitEntityColumn); set => SetColumnValue(WeightUnitEntityColumn, value); }
        /// <summary>
        /// WholesalePrice is the last property. Like every decimal property except the four
        /// nullable ones, it cannot return null.
        /// </summary>
        public decimal WholesalePrice { get => GetColumnValue<decimal>(WholesalePriceEntityColumn); set => SetColumnValue(WholesalePriceEntityColumn, value); }
    }

    public sealed partial class viewProductCatalogLookup : viewProductCatalogLookupDataRow
    {
        /// <summary>
        /// The concrete row type. Its public constructor only forwards the DataRowBuilder to the
        /// protected base constructor, and being sealed, it cannot be subclassed to add columns
        /// through inheritance.
        /// </summary>
        public viewProductCatalogLookup(DataRowBuilder builder) : base(builder) { }
    }
}
