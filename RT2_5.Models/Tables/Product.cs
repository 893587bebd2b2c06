/*
 * Maps a product row with its identity, SKUs, descriptions, pricing and cost figures, flags for
 * sale rules and web publishing, vendor and status references, unit-of-measure links and eight
 * free-form UDF strings. The abstract ProductDataRow declares a static EntityColumn for each
 * column and a property that reads and writes through it; the sealed Product adds navigation
 * properties and a factory. Each navigation property builds an RdbQuery on the related table and
 * asks this entity's PersistenceManager for the match. The properties for nullable codes return
 * the manager's null entity when the code is empty. Create gets a new entity, generates its Id,
 * fills a few columns and then adds it to the manager.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract partial class ProductDataRow : Entity
    {
        /// <summary>
        /// The builder goes straight to Entity; column values are reached only through the
        /// descriptors below.
        /// </summary>
        protected ProductDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only column given the trailing true. ProductImages finds images by comparing
        /// ProductImage's ProductId column with this value, and Create fills it through the
        /// manager's id generator.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Product), "Id", typeof(long), true);
        /// <summary>
        /// BrandId is a plain long, so the Brand property runs its query on Brand's Id column with
        /// no null check. For a BrandId with no matching Brand, the result is whatever GetEntity
        /// returns.
        /// </summary>
        public static readonly EntityColumn BrandIdEntityColumn = new EntityColumn(typeof(Product), "BrandId", typeof(long));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(Product), "Color", typeof(string));
        /// <summary>
        /// CompanyCode is a required long that Create sets from its companyCode argument.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Product), "CompanyCode", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Product), "Inactive", typeof(bool));
        /// <summary>
        /// IsGiftCard is one of many independent bool flags; the class applies no rule between
        /// them, for example between IsGiftCard and IsNonInventory.
        /// </summary>
        public static readonly EntityColumn IsGiftCardEntityColumn = new EntityColumn(typeof(Product), "IsGiftCard", typeof(bool));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(Product), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(Product), "Size2", typeof(string));
        /// <summary>
        /// Sku and SkuExtended are separate string columns, both set by Create; nothing here checks
        /// that either is unique or non-empty.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(Product), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(Product), "SkuExtended", typeof(string));
        /// <summary>
        /// AllowPriceChange and AllowPriceLevels are stored flags only; no pricing code in this
        /// class reads them.
        /// </summary>
        public static readonly EntityColumn AllowPriceChangeEntityColumn = new EntityColumn(typeof(Product), "AllowPriceChange", typeof(bool));
        public static readonly EntityColumn AllowPriceLevelsEntityColumn = new EntityColumn(typeof(Product), "AllowPriceLevels", typeof(bool));
        public static readonly EntityColumn ApplyRestockingFeeEntityColumn = new EntityColumn(typeof(Product), "ApplyRestockingFee", typeof(bool));
        /// <summary>
        /// Cost and price columns such as AverageCost, LastCost and Price are plain decimal, so
        /// they cannot hold null. PrimaryVendorCost, VariableMaxPrice and VariableMinPrice are the
        /// only decimal? columns.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(Product), "AverageCost", typeof(decimal));
        /// <summary>
        /// CreateDate is nullable, so a row can have no creation time. Create stamps it with
        /// DateTime.Now, which is the local clock time rather than UTC.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(Product), "CreateDate", typeof(DateTime?));
        /// <summary>
        /// Create sets both CreatedBy and ModifiedBy to employeeId, so a new row shows the same
        /// employee in both.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Product), "CreatedBy", typeof(long));
        /// <summary>
        /// DefaultMax and DefaultMin are independent ints; no code here keeps DefaultMin at or
        /// below DefaultMax.
        /// </summary>
        public static readonly EntityColumn DefaultMaxEntityColumn = new EntityColumn(typeof(Product), "DefaultMax", typeof(int));
        public static readonly EntityColumn DefaultMinEntityColumn = new EntityColumn(typeof(Product), "DefaultMin", typeof(int));
        /// <summary>
        /// DefaultReturnType is a long code stored as a raw value, with no navigation property to
        /// resolve it.
        /// </summary>
        public static readonly EntityColumn DefaultReturnTypeEntityColumn = new EntityColumn(typeof(Product), "DefaultReturnType", typeof(long));
        /// <summary>
        /// Create sets Description from its argument; Description2 to Description4 are left as the
        /// new row supplies them.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Product), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(Product), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(Product), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(Product), "Description4", typeof(string));
        /// <summary>
        /// EnableSN, its three prompt flags and EnforceSN are five separate bools; no code in this
        /// class makes a prompt flag depend on EnableSN.
        /// </summary>
        public static readonly EntityColumn EnableSNEntityColumn = new EntityColumn(typeof(Product), "EnableSN", typeof(bool));
        public static readonly EntityColumn EnableSNPromptAddItemEntityColumn = new EntityColumn(typeof(Product), "EnableSNPromptAddItem", typeof(bool));
        public static readonly EntityColumn EnableSNPromptCompleteEntityColumn = new EntityColumn(typeof(Product), "EnableSNPromptComplete", typeof(bool));
        public static readonly EntityColumn EnableSNPromptTenderEntityColumn = new EntityColumn(typeof(Product), "EnableSNPromptTender", typeof(bool));
        public static readonly EntityColumn EnforceSNEntityColumn = new EntityColumn(typeof(Product), "EnforceSN", typeof(bool));
        public static readonly EntityColumn InitialPriceEntityColumn = new EntityColumn(typeof(Product), "InitialPrice", typeof(decimal));
        /// <summary>
        /// IsAgeRestricted and MinAgeRestriction are separate columns, and the int age is stored
        /// whether or not the flag is set.
        /// </summary>
        public static readonly EntityColumn IsAgeRestrictedEntityColumn = new EntityColumn(typeof(Product), "IsAgeRestricted", typeof(bool));
        public static readonly EntityColumn IsArPaymentEntityColumn = new EntityColumn(typeof(Product), "IsArPayment", typeof(bool));
        public static readonly EntityColumn IsCaseProductEntityColumn = new EntityColumn(typeof(Product), "IsCaseProduct", typeof(bool));
        public static readonly EntityColumn IsFlashItemEntityColumn = new EntityColumn(typeof(Product), "IsFlashItem", typeof(bool));
        public static readonly EntityColumn IsFoodEntityColumn = new EntityColumn(typeof(Product), "IsFood", typeof(bool));
        public static readonly EntityColumn IsLaborEntityColumn = new EntityColumn(typeof(Product), "IsLabor", typeof(bool));
        /// <summary>
        /// IsNonInventory, IsLabor and IsCaseProduct are independent, and nothing here stops a row
        /// from setting several of them at once.
        /// </summary>
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(Product), "IsNonInventory", typeof(bool));
        /// <summary>
        /// IsStyleItem is the one flag Create sets, taken from isStyleItem, which defaults to
        /// false.
        /// </summary>
        public static readonly EntityColumn IsStyleItemEntityColumn = new EntityColumn(typeof(Product), "IsStyleItem", typeof(bool));
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(Product), "IsTaxable", typeof(bool));
        public static readonly EntityColumn IsTobaccoEntityColumn = new EntityColumn(typeof(Product), "IsTobacco", typeof(bool));
        /// <summary>
        /// IsUOM is stored apart from UomBaseProductId and UomBaseQtyMultiplier, and this class
        /// does not keep the three consistent.
        /// </summary>
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(Product), "IsUOM", typeof(bool));
        /// <summary>
        /// IsVariablePrice does not require VariableMinPrice or VariableMaxPrice to be set; either
        /// may stay null.
        /// </summary>
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(Product), "IsVariablePrice", typeof(bool));
        public static readonly EntityColumn IsWebFeaturedEntityColumn = new EntityColumn(typeof(Product), "IsWebFeatured", typeof(bool));
        /// <summary>
        /// IsWebItem, IsWebFeatured and IsWebPublished are three separate flags, so this class lets
        /// a row be featured or published without being a web item.
        /// </summary>
        public static readonly EntityColumn IsWebItemEntityColumn = new EntityColumn(typeof(Product), "IsWebItem", typeof(bool));
        public static readonly EntityColumn IsWebPublishedEntityColumn = new EntityColumn(typeof(Product), "IsWebPublished", typeof(bool));
        /// <summary>
        /// ItemDimensions and WeightUnit are free strings with no parsing or unit check here.
        /// </summary>
        public static readonly EntityColumn ItemDimensionsEntityColumn = new EntityColumn(typeof(Product), "ItemDimensions", typeof(string));
        /// <summary>
        /// LabelLayoutId is nullable and has no navigation property, so code that needs the layout
        /// must look it up itself.
        /// </summary>
        public static readonly EntityColumn LabelLayoutIdEntityColumn = new EntityColumn(typeof(Product), "LabelLayoutId", typeof(long?));
        public static readonly EntityColumn LastCostEntityColumn = new EntityColumn(typeof(Product), "LastCost", typeof(decimal));
        public static readonly EntityColumn LastPriceEntityColumn = new EntityColumn(typeof(Product), "LastPrice", typeof(decimal));
        /// <summary>
        /// LastRcvd is a nullable DateTime, so the property can hold null instead of a default
        /// date.
        /// </summary>
        public static readonly EntityColumn LastRcvdEntityColumn = new EntityColumn(typeof(Product), "LastRcvd", typeof(DateTime?));
        /// <summary>
        /// Margin, MarkupCost, MarkupCostMaintain, MarkupCostPercent and PreferredMargin are stored
        /// values; nothing in this class computes one from cost or price.
        /// </summary>
        public static readonly EntityColumn MarginEntityColumn = new EntityColumn(typeof(Product), "Margin", typeof(decimal));
        public static readonly EntityColumn MarkupCostEntityColumn = new EntityColumn(typeof(Product), "MarkupCost", typeof(decimal));
        public static readonly EntityColumn MarkupCostMaintainEntityColumn = new EntityColumn(typeof(Product), "MarkupCostMaintain", typeof(decimal));
        public static readonly EntityColumn MarkupCostPercentEntityColumn = new EntityColumn(typeof(Product), "MarkupCostPercent", typeof(decimal));
        /// <summary>
        /// MfgPartNum and PrimaryVendorItemNum are separate strings, and neither is tied to Sku.
        /// </summary>
        public static readonly EntityColumn MfgPartNumEntityColumn = new EntityColumn(typeof(Product), "MfgPartNum", typeof(string));
        public static readonly EntityColumn MinAdvertisedPriceEntityColumn = new EntityColumn(typeof(Product), "MinAdvertisedPrice", typeof(decimal));
        /// <summary>
        /// MinAgeRestriction is an int that this class never checks against a range.
        /// </summary>
        public static readonly EntityColumn MinAgeRestrictionEntityColumn = new EntityColumn(typeof(Product), "MinAgeRestriction", typeof(int));
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Product), "ModifiedBy", typeof(long));
        public static readonly EntityColumn MsrpEntityColumn = new EntityColumn(typeof(Product), "Msrp", typeof(decimal));
        /// <summary>
        /// NonCommission, NonReturnable, Nondiscount and ReturnRequiresManager are plain flags;
        /// nothing here stops a row from being both NonReturnable and ReturnRequiresManager.
        /// </summary>
        public static readonly EntityColumn NonCommissionEntityColumn = new EntityColumn(typeof(Product), "NonCommission", typeof(bool));
        public static readonly EntityColumn NonReturnableEntityColumn = new EntityColumn(typeof(Product), "NonReturnable", typeof(bool));
        public static readonly EntityColumn NondiscountEntityColumn = new EntityColumn(typeof(Product), "Nondiscount", typeof(bool));
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(Product), "Notes", typeof(string));
        /// <summary>
        /// Notes and NotesInternal are two distinct string columns, and this class sets no length
        /// limit on either.
        /// </summary>
        public static readonly EntityColumn NotesInternalEntityColumn = new EntityColumn(typeof(Product), "NotesInternal", typeof(string));
        public static readonly EntityColumn PreferredMarginEntityColumn = new EntityColumn(typeof(Product), "PreferredMargin", typeof(decimal));
        /// <summary>
        /// Create sets Price from its price argument, which defaults to 0. InitialPrice, LastPrice,
        /// Msrp, MinAdvertisedPrice and WholesalePrice are not touched there.
        /// </summary>
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(Product), "Price", typeof(decimal));
        /// <summary>
        /// PrimaryImageUrl is a single string kept apart from the ProductImages list, and nothing
        /// here keeps the two consistent.
        /// </summary>
        public static readonly EntityColumn PrimaryImageUrlEntityColumn = new EntityColumn(typeof(Product), "PrimaryImageUrl", typeof(string));
        /// <summary>
        /// PrimaryVendor is a string held next to the nullable PrimaryVendorId; no code here keeps
        /// the text in step with the id.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(Product), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn PrimaryVendorCostEntityColumn = new EntityColumn(typeof(Product), "PrimaryVendorCost", typeof(decimal?));
        public static readonly EntityColumn PrimaryVendorIdEntityColumn = new EntityColumn(typeof(Product), "PrimaryVendorId", typeof(long?));
        public static readonly EntityColumn PrimaryVendorItemNumEntityColumn = new EntityColumn(typeof(Product), "PrimaryVendorItemNum", typeof(string));
        /// <summary>
        /// ProductStatusId and ProductStatusName are both stored. The ProductStatus setter writes
        /// only ProductStatusId, so ProductStatusName keeps its old text unless other code sets it
        /// too.
        /// </summary>
        public static readonly EntityColumn ProductStatusIdEntityColumn = new EntityColumn(typeof(Product), "ProductStatusId", typeof(long?));
        public static readonly EntityColumn ProductStatusNameEntityColumn = new EntityColumn(typeof(Product), "ProductStatusName", typeof(string));
        /// <summary>
        /// ProductType is a long code with no navigation property.
        /// </summary>
        public static readonly EntityColumn ProductTypeEntityColumn = new EntityColumn(typeof(Product), "ProductType", typeof(long));
        public static readonly EntityColumn PromoTagEntityColumn = new EntityColumn(typeof(Product), "PromoTag", typeof(string));
        public static readonly EntityColumn ReturnRequiresManagerEntityColumn = new EntityColumn(typeof(Product), "ReturnRequiresManager", typeof(bool));
        /// <summary>
        /// Size1Description and Size2Description sit beside the Size1 and Size2 values declared
        /// near the top, and each pair is stored independently.
        /// </summary>
        public static readonly EntityColumn Size1DescriptionEntityColumn = new EntityColumn(typeof(Product), "Size1Description", typeof(string));
        public static readonly EntityColumn Size2DescriptionEntityColumn = new EntityColumn(typeof(Product), "Size2Description", typeof(string));
        /// <summary>
        /// As with every column, the typeof given here and the generic argument of the matching
        /// property must agree; for SkuGenerationType both are short.
        /// </summary>
        public static readonly EntityColumn SkuGenerationTypeEntityColumn = new EntityColumn(typeof(Product), "SkuGenerationType", typeof(short));
        public static readonly EntityColumn SoldAsEntityColumn = new EntityColumn(typeof(Product), "SoldAs", typeof(string));
        /// <summary>
        /// SpiffAmount is a plain decimal with no sign or range check in this class.
        /// </summary>
        public static readonly EntityColumn SpiffAmountEntityColumn = new EntityColumn(typeof(Product), "SpiffAmount", typeof(decimal));
        public static readonly EntityColumn SupplementalTaxRequiredEntityColumn = new EntityColumn(typeof(Product), "SupplementalTaxRequired", typeof(bool));
        /// <summary>
        /// UDF1 to UDF8 are eight free string columns with no meaning assigned in this class.
        /// </summary>
        public static readonly EntityColumn UDF1EntityColumn = new EntityColumn(typeof(Product), "UDF1", typeof(string));
        public static readonly EntityColumn UDF2EntityColumn = new EntityColumn(typeof(Product), "UDF2", typeof(string));
        public static readonly EntityColumn UDF3EntityColumn = new EntityColumn(typeof(Product), "UDF3", typeof(string));
        public static readonly EntityColumn UDF4EntityColumn = new EntityColumn(typeof(Product), "UDF4", typeof(string));
        public static readonly EntityColumn UDF5EntityColumn = new EntityColumn(typeof(Product), "UDF5", typeof(string));
        public static readonly EntityColumn UDF6EntityColumn = new EntityColumn(typeof(Product), "UDF6", typeof(string));
        public static readonly EntityColumn UDF7EntityColumn = new EntityColumn(typeof(Product), "UDF7", typeof(string));
        public static readonly EntityColumn UDF8EntityColumn = new EntityColumn(typeof(Product), "UDF8", typeof(string));
        /// <summary>
        /// UomBaseProductId is nullable and, unlike the three codes below, has no navigation
        /// property. UomBaseQtyMultiplier beside it is a plain decimal with no range check.
        /// </summary>
        public static readonly EntityColumn UomBaseProductIdEntityColumn = new EntityColumn(typeof(Product), "UomBaseProductId", typeof(long?));
        public static readonly EntityColumn UomBaseQtyMultiplierEntityColumn = new EntityColumn(typeof(Product), "UomBaseQtyMultiplier", typeof(decimal));
        /// <summary>
        /// UseAltTaxRate and SupplementalTaxRequired are flags stored next to IsTaxable; no tax
        /// rule here combines them.
        /// </summary>
        public static readonly EntityColumn UseAltTaxRateEntityColumn = new EntityColumn(typeof(Product), "UseAltTaxRate", typeof(bool));
        /// <summary>
        /// UserVisible is a stored flag, separate from Inactive.
        /// </summary>
        public static readonly EntityColumn UserVisibleEntityColumn = new EntityColumn(typeof(Product), "UserVisible", typeof(bool));
        /// <summary>
        /// VariableMaxPrice and VariableMinPrice are decimal?, so either bound may be null. Nothing
        /// here checks the minimum against the maximum or ties either bound to IsVariablePrice.
        /// </summary>
        public static readonly EntityColumn VariableMaxPriceEntityColumn = new EntityColumn(typeof(Product), "VariableMaxPrice", typeof(decimal?));
        public static readonly EntityColumn VariableMinPriceEntityColumn = new EntityColumn(typeof(Product), "VariableMinPrice", typeof(decimal?));
        /// <summary>
        /// WebCategoryId is a plain long, unlike the nullable department, category and subcategory
        /// codes.
        /// </summary>
        public static readonly EntityColumn WebCategoryIdEntityColumn = new EntityColumn(typeof(Product), "WebCategoryId", typeof(long));
        public static readonly EntityColumn WeightUnitEntityColumn = new EntityColumn(typeof(Product), "WeightUnit", typeof(string));
        public static readonly EntityColumn WholesalePriceEntityColumn = new EntityColumn(typeof(Product), "WholesalePrice", typeof(decimal));
        /// <summary>
        /// When DepartmentCode is null, Department returns the manager's null Department without
        /// querying. Otherwise it matches Department's DepartmentCode column, not its Id.
        /// </summary>
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(Product), "DepartmentCode", typeof(long?));
        /// <summary>
        /// CategoryCode works the same way: null yields the null Category, and a value is matched
        /// against Category's CategoryCode column.
        /// </summary>
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(Product), "CategoryCode", typeof(long?));
        /// <summary>
        /// SubCategoryCode differs: a non-null value is matched against SubCategory's Id column, so
        /// this code must hold a SubCategory Id.
        /// </summary>
        public static readonly EntityColumn SubCategoryCodeEntityColumn = new EntityColumn(typeof(Product), "SubCategoryCode", typeof(long?));
        /// <summary>
        /// Each property reads with GetColumnValue&lt;T&gt; and writes with SetColumnValue on its
        /// static column, so the values live in the underlying row. T must be the type declared for
        /// that column above, or the read and the stored value disagree.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long BrandId { get => GetColumnValue<long>(BrandIdEntityColumn); set => SetColumnValue(BrandIdEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// Inactive is stored as a flag; no query in this class filters products on it.
        /// </summary>
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public bool IsGiftCard { get => GetColumnValue<bool>(IsGiftCardEntityColumn); set => SetColumnValue(IsGiftCardEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public bool AllowPriceChange { get => GetColumnValue<bool>(AllowPriceChangeEntityColumn); set => SetColumnValue(AllowPriceChangeEntityColumn, value); }
        public bool AllowPriceLevels { get => GetColumnValue<bool>(AllowPriceLevelsEntityColumn); set => SetColumnValue(AllowPriceLevelsEntityColumn, value); }
        public bool ApplyRestockingFee { get => GetColumnValue<bool>(ApplyRestockingFeeEntityColumn); set => SetColumnValue(ApplyRestockingFeeEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        public DateTime? CreateDate { get => GetColumnValue<DateTime?>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long CreatedBy { get => GetColumnValue<long>(CreatedByEntityColumn); set => SetColumnValue(CreatedByEntityColumn, value); }
        public int DefaultMax { get => GetColumnValue<int>(DefaultMaxEntityColumn); set => SetColumnValue(DefaultMaxEntityColumn, value); }
        public int DefaultMin { get => GetColumnValue<int>(DefaultMinEntityColumn); set => SetColumnValue(DefaultMinEntityColumn, value); }
        public long DefaultReturnType { get => GetColumnValue<long>(DefaultReturnTypeEntityColumn); set => SetColumnValue(DefaultReturnTypeEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        public bool EnableSN { get => GetColumnValue<bool>(EnableSNEntityColumn); set => SetColumnValue(EnableSNEntityColumn, value); }
        public bool EnableSNPromptAddItem { get => GetColumnValue<bool>(EnableSNPromptAddItemEntityColumn); set => SetColumnValue(EnableSNPromptAddItemEntityColumn, value); }
        public bool EnableSNPromptComplete { get => GetColumnValue<bool>(EnableSNPromptCompleteEntityColumn); set => SetColumnValue(EnableSNPromptCompleteEntityColumn, value); }
        public bool EnableSNPromptTender { get => GetColumnValue<bool>(EnableSNPromptTenderEntityColumn); set => SetColumnValue(EnableSNPromptTenderEntityColumn, value); }
        public bool EnforceSN { get => GetColumnValue<bool>(EnforceSNEntityColumn); set => SetColumnValue(EnforceSNEntityColumn, value); }
        public decimal InitialPrice { get => GetColumnValue<decimal>(InitialPriceEntityColumn); set => SetColumnValue(InitialPriceEntityColumn, value); }
        public bool IsAgeRestricted { get => GetColumnValue<bool>(IsAgeRestrictedEntityColumn); set => SetColumnValue(IsAgeRestrictedEntityColumn, value); }
        public bool IsArPayment { get => GetColumnValue<bool>(IsArPaymentEntityColumn); set => SetColumnValue(IsArPaymentEntityColumn, value); }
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
        public decimal LastCost { get => GetColumnValue<decimal>(LastCostEntityColumn); set => SetColumnValue(LastCostEntityColumn, value); }
        public decimal LastPrice { get => GetColumnValue<decimal>(LastPriceEntityColumn); set => SetColumnValue(LastPriceEntityColumn, value); }
        public DateTime? LastRcvd { get => GetColumnValue<DateTime?>(LastRcvdEntityColumn); set => SetColumnValue(LastRcvdEntityColumn, value); }
        public decimal Margin { get => GetColumnValue<decimal>(MarginEntityColumn); set => SetColumnValue(MarginEntityColumn, value); }
        public decimal MarkupCost { get => GetColumnValue<decimal>(MarkupCostEntityColumn); set => SetColumnValue(MarkupCostEntityColumn, value); }
        public decimal MarkupCostMaintain { get => GetColumnValue<decimal>(MarkupCostMaintainEntityColumn); set => SetColumnValue(MarkupCostMaintainEntityColumn, value); }
        public decimal MarkupCostPercent { get => GetColumnValue<decimal>(MarkupCostPercentEntityColumn); set => SetColumnValue(MarkupCostPercentEntityColumn, value); }
        public string MfgPartNum { get => GetColumnValue<string>(MfgPartNumEntityColumn); set => SetColumnValue(MfgPartNumEntityColumn, value); }
        public decimal MinAdvertisedPrice { get => GetColumnValue<decimal>(MinAdvertisedPriceEntityColumn); set => SetColumnValue(MinAdvertisedPriceEntityColumn, value); }
        public int MinAgeRestriction { get => GetColumnValue<int>(MinAgeRestrictionEntityColumn); set => SetColumnValue(MinAgeRestrictionEntityColumn, value); }
        public long ModifiedBy { get => GetColumnValue<long>(ModifiedByEntityColumn); set => SetColumnValue(ModifiedByEntityColumn, value); }
        public decimal Msrp { get => GetColumnValue<decimal>(MsrpEntityColumn); set => SetColumnValue(MsrpEntityColumn, value); }
        public bool NonCommission { get => GetColumnValue<bool>(NonCommissionEntityColumn); set => SetColumnValue(NonCommissionEntityColumn, value); }
        public bool NonReturnable { get => GetColumnValue<bool>(NonReturnableEntityColumn); set => SetColumnValue(NonReturnableEntityColumn, value); }
        public bool Nondiscount { get => GetColumnValue<bool>(NondiscountEntityColumn); set => SetColumnValue(NondiscountEntityColumn, value); }
        public string Notes { get => GetColumnValue<string>(NotesEntityColumn); set => SetColumnValue(NotesEntityColumn, value); }
        public string NotesInternal { get => GetColumnValue<string>(NotesInternalEntityColumn); set => SetColumnValue(NotesInternalEntityColumn, value); }
        public decimal PreferredMargin { get => GetColumnValue<decimal>(PreferredMarginEntityColumn); set => SetColumnValue(PreferredMarginEntityColumn, value); }
        public decimal Price { get => GetColumnValue<decimal>(PriceEntityColumn); set => SetColumnValue(PriceEntityColumn, value); }
        public string PrimaryImageUrl { get => GetColumnValue<string>(PrimaryImageUrlEntityColumn); set => SetColumnValue(PrimaryImageUrlEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        public decimal? PrimaryVendorCost { get => GetColumnValue<decimal?>(PrimaryVendorCostEntityColumn); set => SetColumnValue(PrimaryVendorCostEntityColumn, value); }
        public long? PrimaryVendorId { get => GetColumnValue<long?>(PrimaryVendorIdEntityColumn); set => SetColumnValue(PrimaryVendorIdEntityColumn, value); }
        public string PrimaryVendorItemNum { get => GetColumnValue<string>(PrimaryVendorItemNumEntityColumn); set => SetColumnValue(PrimaryVendorItemNumEntityColumn, value); }
        public long? ProductStatusId { get => GetColumnValue<long?>(ProductStatusIdEntityColumn); set => SetColumnValue(ProductStatusIdEntityColumn, value); }
        public string ProductStatusName { get => GetColumnValue<string>(ProductStatusNameEntityColumn); set => SetColumnValue(ProductStatusNameEntityColumn, value); }
        public long ProductType { get => GetColumnValue<long>(ProductTypeEntityColumn); set => SetColumnValue(ProductTypeEntityColumn, value); }
        public string PromoTag { get => GetColumnValue<string>(PromoTagEntityColumn); set => SetColumnValue(PromoTagEntityColumn, value); }
        public bool ReturnRequiresManager { get => GetColumnValue<bool>(ReturnRequiresManagerEntityColumn); set => SetColumnValue(ReturnRequiresManagerEntityColumn, value); }
        public string Size1Description { get => GetColumnValue<string>(Size1DescriptionEntityColumn); set => SetColumnValue(Size1DescriptionEntityColumn, value); }
        public string Size2Description { get => GetColumnValue<string>(Size2DescriptionEntityColumn); set => SetColumnValue(Size2DescriptionEntityColumn, value); }
        public short SkuGenerationType { get => GetColumnValue<short>(SkuGenerationTypeEntityColumn); set => SetColumnValue(SkuGenerationTypeEntityColumn, value); }
        public string SoldAs { get => GetColumnValue<string>(SoldAsEntityColumn); set => SetColumnValue(SoldAsEntityColumn, value); }
        public decimal SpiffAmount { get => GetColumnValue<decimal>(SpiffAmountEntityColumn); set => SetColumnValue(SpiffAmountEntityColumn, value); }
        public bool SupplementalTaxRequired { get => GetColumnValue<bool>(SupplementalTaxRequiredEntityColumn); set => SetColumnValue(SupplementalTaxRequiredEntityColumn, value); }
        public string UDF1 { get => GetColumnValue<string>(UDF1EntityColumn); set => SetColumnValue(UDF1EntityColumn, value); }
        public string UDF2 { get => GetColumnValue<string>(UDF2EntityColumn); set => SetColumnValue(UDF2EntityColumn, value); }
        public string UDF3 { get => GetColumnValue<string>(UDF3EntityColumn); set => SetColumnValue(UDF3EntityColumn, value); }
        public string UDF4 { get => GetColumnValue<string>(UDF4EntityColumn); set => SetColumnValue(UDF4EntityColumn, value); }
        public string UDF5 { get => GetColumnValue<string>(UDF5EntityColumn); set => SetColumnValue(UDF5EntityColumn, value); }
        public string UDF6 { get => GetColumnValue<string>(UDF6EntityColumn); set => SetColumnValue(UDF6EntityColumn, value); }
        public string UDF7 { get => GetColumnValue<string>(UDF7EntityColumn); set => SetColumnValue(UDF7EntityColumn, value); }
        public string UDF8 { get => GetColumnValue<string>(UDF8EntityColumn); set => SetColumnValue(UDF8EntityColumn, value); }
        public long? UomBaseProductId { get => GetColumnValue<long?>(UomBaseProductIdEntityColumn); set => SetColumnValue(UomBaseProductIdEntityColumn, value); }
        public decimal UomBaseQtyMultiplier { get => GetColumnValue<decimal>(UomBaseQtyMultiplierEntityColumn); set => SetColumnValue(UomBaseQtyMultiplierEntityColumn, value); }
        public bool UseAltTaxRate { get => GetColumnValue<bool>(UseAltTaxRateEntityColumn); set => SetColumnValue(UseAltTaxRateEntityColumn, value); }
        public bool UserVisible { get => GetColumnValue<bool>(UserVisibleEntityColumn); set => SetColumnValue(UserVisibleEntityColumn, value); }
        public decimal? VariableMaxPrice { get => GetColumnValue<decimal?>(VariableMaxPriceEntityColumn); set => SetColumnValue(VariableMaxPriceEntityColumn, value); }
        public decimal? VariableMinPrice { get => GetColumnValue<decimal?>(VariableMinPriceEntityColumn); set => SetColumnValue(VariableMinPriceEntityColumn, value); }
        public long WebCategoryId { get => GetColumnValue<long>(WebCategoryIdEntityColumn); set => SetColumnValue(WebCategoryIdEntityColumn, value); }
        public string WeightUnit { get => GetColumnValue<string>(WeightUnitEntityColumn); set => SetColumnValue(WeightUnitEntityColumn, value); }
        public decimal WholesalePrice { get => GetColumnValue<decimal>(WholesalePriceEntityColumn); set => SetColumnValue(WholesalePriceEntityColumn, value); }
        public long? DepartmentCode { get => GetColumnValue<long?>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public long? CategoryCode { get => GetColumnValue<long?>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
        public long? SubCategoryCode { get => GetColumnValue<long?>(SubCategoryCodeEntityColumn); set => SetColumnValue(SubCategoryCodeEntityColumn, value); }
    }

    public sealed partial class Product : ProductDataRow
    {
        /// <summary>
        /// Passes the builder to ProductDataRow and sets no column, so a Product built here starts
        /// with whatever values its row holds.
        /// </summary>
        public Product(DataRowBuilder builder) : base(builder) { }

        /// <summary>The Brand this row's BrandId points to, or the null Brand.</summary>
        public Brand Brand => PersistenceManager.GetEntity<Brand>(new RdbQuery(typeof(Brand), BrandDataRow.IdEntityColumn, EntityQueryOp.EQ, BrandId));

        /// <summary>The Category this row's CategoryCode points to, or the null Category.</summary>
        public Category Category => CategoryCode is null ? PersistenceManager.GetNullEntity<Category>() : PersistenceManager.GetEntity<Category>(new RdbQuery(typeof(Category), CategoryDataRow.CategoryCodeEntityColumn, EntityQueryOp.EQ, CategoryCode.Value));

        /// <summary>The Department this row's DepartmentCode points to, or the null Department.</summary>
        public Department Department
        {
            // The null check comes first because DepartmentCode.Value throws
            // InvalidOperationException on a null code. With a code such as 12, the query asks for
            // the Department whose DepartmentCode equals 12, and the result is whatever GetEntity
            // returns for that query.
            get => DepartmentCode is null ? PersistenceManager.GetNullEntity<Department>() : PersistenceManager.GetEntity<Department>(new RdbQuery(typeof(Department), DepartmentDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, DepartmentCode.Value));
            // The setter copies the given Department's DepartmentCode, which matches the column
            // the getter searches. Assigning a null Department throws NullReferenceException, and
            // assigning the null entity copies whatever code that entity holds.
            set => DepartmentCode = value.DepartmentCode;
        }

        /// <summary>The SubCategory this row's SubCategoryCode points to, or the null SubCategory.</summary>
        public SubCategory SubCategory => SubCategoryCode is null ? PersistenceManager.GetNullEntity<SubCategory>() : PersistenceManager.GetEntity<SubCategory>(new RdbQuery(typeof(SubCategory), SubCategoryDataRow.IdEntityColumn, EntityQueryOp.EQ, SubCategoryCode.Value));

        /// <summary>The ProductStatus this row's ProductStatusId points to, or the null ProductStatus.</summary>
        public ProductStatus ProductStatus
        {
            // Unlike Department, this getter does no null check; it passes ProductStatusId, a
            // long?, straight to the query against ProductStatus's Id column.
            get => PersistenceManager.GetEntity<ProductStatus>(new RdbQuery(typeof(ProductStatus), ProductStatusDataRow.IdEntityColumn, EntityQueryOp.EQ, ProductStatusId));
            // The setter stores the given status's Id and leaves ProductStatusName untouched; a
            // null argument throws NullReferenceException.
            set => ProductStatusId = value.Id;
        }

        /// <summary>The ProductImage rows whose ProductId is this row's Id.</summary>
        public EntityList<ProductImage> ProductImages => PersistenceManager.GetEntities<ProductImage>(new RdbQuery(typeof(ProductImage), ProductImageDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, Id));

        /// <summary>A new product with the given description and SKUs, created by employeeId, added to the manager.</summary>
        public static Product Create(PersistenceManager manager, string description, string sku, string skuExtended, long companyCode, long employeeId,
            bool isStyleItem = false, decimal price = 0, ILoggingService logger = null, string loggingLevel = "")
        {
            // Every step from entity creation to AddToManager sits in one try, so a failure at any
            // step is logged when a logger is given and then rethrown unchanged. A failure before
            // AddToManager leaves the created entity unadded.
            try
            {
                // CreateEntity makes the Product, but it is not added to the manager until
                // AddToManager runs, after its columns are filled.
                var e = manager.CreateEntity<Product>();
                // GenerateId fills Id from the manager's generator for the Id column before any
                // other field is set, so the key exists before the row joins the manager.
                manager.GenerateId(e, ProductDataRow.IdEntityColumn);
                // Description, Sku, SkuExtended and CompanyCode are copied as given, and null
                // strings pass through unchecked.
                e.Description = description; e.Sku = sku; e.SkuExtended = skuExtended; e.CompanyCode = companyCode;
                // For example, employeeId 7 gives CreatedBy 7 and ModifiedBy 7, and CreateDate
                // takes the current local time from DateTime.Now.
                e.CreatedBy = employeeId; e.ModifiedBy = employeeId; e.CreateDate = DateTime.Now;
                // isStyleItem and price come from the optional parameters, so a call that omits
                // them yields IsStyleItem false and Price 0.
                e.IsStyleItem = isStyleItem; e.Price = price;
                // AddToManager comes last, after every column Create sets, so the row enters the
                // manager with its Id, company, SKUs and audit fields already filled.
                e.AddToManager();
                // Returns the same entity that was just added to the manager.
                return e;
            }
            catch (Exception ex) { logger?.LogException(ex, loggingLevel: loggingLevel); throw; }
        }
    }
}
