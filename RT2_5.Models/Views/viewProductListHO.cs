/*
 * Exposes one row of a product list view as a typed object covering identity and dates, prices and
 * costs, classification names with their codes, primary vendor details, serial flags, yes/no
 * product flags, descriptions, sizes and eight Udf text fields. Each column is a static
 * EntityColumn descriptor giving its name and CLR type. Each property passes that descriptor to
 * the inherited GetColumnValue or SetColumnValue, so values are held by the Entity base. Nullable
 * types mark the columns that can be empty: the category, department and subcategory codes,
 * CreateDate, LastRcvd, VariableMinPrice, and the primary vendor cost and id.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductListHODataRow : Entity
    {
        /// <summary>
        /// Same builder pattern as the other view rows: the protected constructor forwards the
        /// System.Data builder to Entity, and only the sealed subclass is instantiated.
        /// </summary>
        protected viewProductListHODataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor in this class built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductListHO), "Id", typeof(long), true);
        /// <summary>
        /// Inactive, ModifyDate and Sku come ahead of the otherwise alphabetical list; static
        /// readonly initializers run in textual order, but none reads another, so the order can be
        /// changed freely.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewProductListHO), "Inactive", typeof(bool));
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewProductListHO), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductListHO), "Sku", typeof(string));
        /// <summary>
        /// Costs and prices are decimal, which keeps amounts exact in base ten; AverageCost,
        /// LastCost, Margin, MinAdvertisedPrice, Msrp, Price and WholesalePrice are non-nullable,
        /// while PrimaryVendorCost and VariableMinPrice are decimal?.
        /// </summary>
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewProductListHO), "AverageCost", typeof(decimal));
        public static readonly EntityColumn BrandEntityColumn = new EntityColumn(typeof(viewProductListHO), "Brand", typeof(string));
        public static readonly EntityColumn CategoryEntityColumn = new EntityColumn(typeof(viewProductListHO), "Category", typeof(string));
        /// <summary>
        /// Category, Department and SubCategory each come as a name string plus a long? code; the
        /// nullable code lets a product without that classification report null, which is not the
        /// same as a code of 0.
        /// </summary>
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(viewProductListHO), "CategoryCode", typeof(long?));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductListHO), "Color", typeof(string));
        /// <summary>
        /// CreateDate is DateTime? while ModifyDate is plain DateTime, so only the creation date
        /// can be null through these properties.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewProductListHO), "CreateDate", typeof(DateTime?));
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewProductListHO), "Department", typeof(string));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(viewProductListHO), "DepartmentCode", typeof(long?));
        /// <summary>
        /// DeptShortName is a further department text column beside Department and DepartmentCode;
        /// nothing here derives one from another.
        /// </summary>
        public static readonly EntityColumn DeptShortNameEntityColumn = new EntityColumn(typeof(viewProductListHO), "DeptShortName", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductListHO), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewProductListHO), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewProductListHO), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewProductListHO), "Description4", typeof(string));
        /// <summary>
        /// Five bool columns share the SN prefix: EnableSN, the three EnableSNPrompt variants for
        /// AddItem, Complete and Tender, and EnforceSN. They are independent columns, and this
        /// class enforces no relation among them, so a row can hold any combination.
        /// </summary>
        public static readonly EntityColumn EnableSNEntityColumn = new EntityColumn(typeof(viewProductListHO), "EnableSN", typeof(bool));
        public static readonly EntityColumn EnableSNPromptAddItemEntityColumn = new EntityColumn(typeof(viewProductListHO), "EnableSNPromptAddItem", typeof(bool));
        public static readonly EntityColumn EnableSNPromptCompleteEntityColumn = new EntityColumn(typeof(viewProductListHO), "EnableSNPromptComplete", typeof(bool));
        public static readonly EntityColumn EnableSNPromptTenderEntityColumn = new EntityColumn(typeof(viewProductListHO), "EnableSNPromptTender", typeof(bool));
        public static readonly EntityColumn EnforceSNEntityColumn = new EntityColumn(typeof(viewProductListHO), "EnforceSN", typeof(bool));
        /// <summary>
        /// The Is flags are non-nullable bool, so each reads as true or false with no third state.
        /// </summary>
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewProductListHO), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(viewProductListHO), "IsTaxable", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewProductListHO), "IsUOM", typeof(bool));
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(viewProductListHO), "IsVariablePrice", typeof(bool));
        public static readonly EntityColumn IsWebItemEntityColumn = new EntityColumn(typeof(viewProductListHO), "IsWebItem", typeof(bool));
        /// <summary>
        /// LastCost is a non-nullable decimal while the LastRcvd date is DateTime?, so a row can
        /// carry a last cost with no receipt date.
        /// </summary>
        public static readonly EntityColumn LastCostEntityColumn = new EntityColumn(typeof(viewProductListHO), "LastCost", typeof(decimal));
        public static readonly EntityColumn LastRcvdEntityColumn = new EntityColumn(typeof(viewProductListHO), "LastRcvd", typeof(DateTime?));
        /// <summary>
        /// Margin is a stored column read from the view; nothing in this class recalculates it when
        /// Price or a cost is set on this object.
        /// </summary>
        public static readonly EntityColumn MarginEntityColumn = new EntityColumn(typeof(viewProductListHO), "Margin", typeof(decimal));
        public static readonly EntityColumn MfgPartNumEntityColumn = new EntityColumn(typeof(viewProductListHO), "MfgPartNum", typeof(string));
        /// <summary>
        /// MinAdvertisedPrice, Msrp and Price are separate decimal columns, and no ordering between
        /// them is checked here.
        /// </summary>
        public static readonly EntityColumn MinAdvertisedPriceEntityColumn = new EntityColumn(typeof(viewProductListHO), "MinAdvertisedPrice", typeof(decimal));
        public static readonly EntityColumn MsrpEntityColumn = new EntityColumn(typeof(viewProductListHO), "Msrp", typeof(decimal));
        public static readonly EntityColumn NonReturnableEntityColumn = new EntityColumn(typeof(viewProductListHO), "NonReturnable", typeof(bool));
        public static readonly EntityColumn PriceEntityColumn = new EntityColumn(typeof(viewProductListHO), "Price", typeof(decimal));
        /// <summary>
        /// PrimaryImageUrl is a plain string; this class does not parse or check it.
        /// </summary>
        public static readonly EntityColumn PrimaryImageUrlEntityColumn = new EntityColumn(typeof(viewProductListHO), "PrimaryImageUrl", typeof(string));
        /// <summary>
        /// The primary vendor is spread over five columns: name, abbreviated name, cost, id and
        /// item number. Only the cost and id are nullable, so a row can lack a vendor id while
        /// still holding vendor text.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewProductListHO), "PrimaryVendor", typeof(string));
        public static readonly EntityColumn PrimaryVendorAbvNameEntityColumn = new EntityColumn(typeof(viewProductListHO), "PrimaryVendorAbvName", typeof(string));
        public static readonly EntityColumn PrimaryVendorCostEntityColumn = new EntityColumn(typeof(viewProductListHO), "PrimaryVendorCost", typeof(decimal?));
        public static readonly EntityColumn PrimaryVendorIdEntityColumn = new EntityColumn(typeof(viewProductListHO), "PrimaryVendorId", typeof(long?));
        public static readonly EntityColumn PrimaryVendorItemNumEntityColumn = new EntityColumn(typeof(viewProductListHO), "PrimaryVendorItemNum", typeof(string));
        /// <summary>
        /// ProductStatusName and PromoTag are text only; no status code column accompanies them in
        /// this view.
        /// </summary>
        public static readonly EntityColumn ProductStatusNameEntityColumn = new EntityColumn(typeof(viewProductListHO), "ProductStatusName", typeof(string));
        public static readonly EntityColumn PromoTagEntityColumn = new EntityColumn(typeof(viewProductListHO), "PromoTag", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductListHO), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductListHO), "Size2", typeof(string));
        /// <summary>
        /// SkuExtended is stored beside Sku, which is declared near the top with Id.
        /// </summary>
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductListHO), "SkuExtended", typeof(string));
        public static readonly EntityColumn SubCategoryEntityColumn = new EntityColumn(typeof(viewProductListHO), "SubCategory", typeof(string));
        public static readonly EntityColumn SubCategoryCodeEntityColumn = new EntityColumn(typeof(viewProductListHO), "SubCategoryCode", typeof(long?));
        /// <summary>
        /// Udf1 to Udf8 are eight plain string columns with no further typing here; adding a ninth
        /// needs both a descriptor in this block and a property like the ones below.
        /// </summary>
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(viewProductListHO), "Udf1", typeof(string));
        public static readonly EntityColumn Udf2EntityColumn = new EntityColumn(typeof(viewProductListHO), "Udf2", typeof(string));
        public static readonly EntityColumn Udf3EntityColumn = new EntityColumn(typeof(viewProductListHO), "Udf3", typeof(string));
        public static readonly EntityColumn Udf4EntityColumn = new EntityColumn(typeof(viewProductListHO), "Udf4", typeof(string));
        public static readonly EntityColumn Udf5EntityColumn = new EntityColumn(typeof(viewProductListHO), "Udf5", typeof(string));
        public static readonly EntityColumn Udf6EntityColumn = new EntityColumn(typeof(viewProductListHO), "Udf6", typeof(string));
        public static readonly EntityColumn Udf7EntityColumn = new EntityColumn(typeof(viewProductListHO), "Udf7", typeof(string));
        public static readonly EntityColumn Udf8EntityColumn = new EntityColumn(typeof(viewProductListHO), "Udf8", typeof(string));
        /// <summary>
        /// VariableMinPrice is decimal? and separate from the IsVariablePrice flag; the class does
        /// not tie one to the other, so a null minimum can appear whether or not the flag is set.
        /// </summary>
        public static readonly EntityColumn VariableMinPriceEntityColumn = new EntityColumn(typeof(viewProductListHO), "VariableMinPrice", typeof(decimal?));
        /// <summary>
        /// WeightUnit is free text, and this view has no column holding a weight value.
        /// </summary>
        public static readonly EntityColumn WeightUnitEntityColumn = new EntityColumn(typeof(viewProductListHO), "WeightUnit", typeof(string));
        public static readonly EntityColumn WholesalePriceEntityColumn = new EntityColumn(typeof(viewProductListHO), "WholesalePrice", typeof(decimal));
        /// <summary>
        /// Every property below pairs a getter and setter with one descriptor; the type argument to
        /// GetColumnValue is written apart from the typeof in the descriptor, so when a column's
        /// type changes, both must be changed together.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        /// <summary>
        /// ModifyDate is read as plain DateTime, so its property offers no null.
        /// </summary>
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        public string Brand { get => GetColumnValue<string>(BrandEntityColumn); set => SetColumnValue(BrandEntityColumn, value); }
        public string Category { get => GetColumnValue<string>(CategoryEntityColumn); set => SetColumnValue(CategoryEntityColumn, value); }
        /// <summary>
        /// CategoryCode is read with GetColumnValue&lt;long?&gt; to match its typeof(long?)
        /// descriptor; a caller needs HasValue or ?? before using it as a number, so CategoryCode
        /// ?? 0 gives 0 for a row with no code.
        /// </summary>
        public long? CategoryCode { get => GetColumnValue<long?>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        /// <summary>
        /// CreateDate and LastRcvd are the two nullable dates on the row, so sorting or comparing
        /// them needs a rule for null.
        /// </summary>
        public DateTime? CreateDate { get => GetColumnValue<DateTime?>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public string Department { get => GetColumnValue<string>(DepartmentEntityColumn); set => SetColumnValue(DepartmentEntityColumn, value); }
        public long? DepartmentCode { get => GetColumnValue<long?>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public string DeptShortName { get => GetColumnValue<string>(DeptShortNameEntityColumn); set => SetColumnValue(DeptShortNameEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        /// <summary>
        /// Each SN property is read and set on its own; setting EnforceSN does not touch EnableSN
        /// or the prompt flags in this class.
        /// </summary>
        public bool EnableSN { get => GetColumnValue<bool>(EnableSNEntityColumn); set => SetColumnValue(EnableSNEntityColumn, value); }
        public bool EnableSNPromptAddItem { get => GetColumnValue<bool>(EnableSNPromptAddItemEntityColumn); set => SetColumnValue(EnableSNPromptAddItemEntityColumn, value); }
        public bool EnableSNPromptComplete { get => GetColumnValue<bool>(EnableSNPromptCompleteEntityColumn); set => SetColumnValue(EnableSNPromptCompleteEntityColumn, value); }
        public bool EnableSNPromptTender { get => GetColumnValue<bool>(EnableSNPromptTenderEntityColumn); set => SetColumnValue(EnableSNPromptTenderEntityColumn, value); }
        public bool EnforceSN { get => GetColumnValue<bool>(EnforceSNEntityColumn); set => SetColumnValue(EnforceSNEntityColumn, value); }
        public bool IsNonInventory { get => GetColumnValue<bool>(IsNonInventoryEntityColumn); set => SetColumnValue(IsNonInventoryEntityColumn, value); }
        public bool IsTaxable { get => GetColumnValue<bool>(IsTaxableEntityColumn); set => SetColumnValue(IsTaxableEntityColumn, value); }
        public bool IsUOM { get => GetColumnValue<bool>(IsUOMEntityColumn); set => SetColumnValue(IsUOMEntityColumn, value); }
        /// <summary>
        /// IsVariablePrice is read independently of VariableMinPrice below.
        /// </summary>
        public bool IsVariablePrice { get => GetColumnValue<bool>(IsVariablePriceEntityColumn); set => SetColumnValue(IsVariablePriceEntityColumn, value); }
        public bool IsWebItem { get => GetColumnValue<bool>(IsWebItemEntityColumn); set => SetColumnValue(IsWebItemEntityColumn, value); }
        public decimal LastCost { get => GetColumnValue<decimal>(LastCostEntityColumn); set => SetColumnValue(LastCostEntityColumn, value); }
        public DateTime? LastRcvd { get => GetColumnValue<DateTime?>(LastRcvdEntityColumn); set => SetColumnValue(LastRcvdEntityColumn, value); }
        public decimal Margin { get => GetColumnValue<decimal>(MarginEntityColumn); set => SetColumnValue(MarginEntityColumn, value); }
        public string MfgPartNum { get => GetColumnValue<string>(MfgPartNumEntityColumn); set => SetColumnValue(MfgPartNumEntityColumn, value); }
        public decimal MinAdvertisedPrice { get => GetColumnValue<decimal>(MinAdvertisedPriceEntityColumn); set => SetColumnValue(MinAdvertisedPriceEntityColumn, value); }
        public decimal Msrp { get => GetColumnValue<decimal>(MsrpEntityColumn); set => SetColumnValue(MsrpEntityColumn, value); }
        public bool NonReturnable { get => GetColumnValue<bool>(NonReturnableEntityColumn); set => SetColumnValue(NonReturnableEntityColumn, value); }
        public decimal Price { get => GetColumnValue<decimal>(PriceEntityColumn); set => SetColumnValue(PriceEntityColumn, value); }
        public string PrimaryImageUrl { get => GetColumnValue<string>(PrimaryImageUrlEntityColumn); set => SetColumnValue(PrimaryImageUrlEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        public string PrimaryVendorAbvName { get => GetColumnValue<string>(PrimaryVendorAbvNameEntityColumn); set => SetColumnValue(PrimaryVendorAbvNameEntityColumn, value); }
        /// <summary>
        /// PrimaryVendorCost and PrimaryVendorId are the only vendor columns that can be null, so
        /// use a null check or GetValueOrDefault instead of assuming a value.
        /// </summary>
        public decimal? PrimaryVendorCost { get => GetColumnValue<decimal?>(PrimaryVendorCostEntityColumn); set => SetColumnValue(PrimaryVendorCostEntityColumn, value); }
        public long? PrimaryVendorId { get => GetColumnValue<long?>(PrimaryVendorIdEntityColumn); set => SetColumnValue(PrimaryVendorIdEntityColumn, value); }
        public string PrimaryVendorItemNum { get => GetColumnValue<string>(PrimaryVendorItemNumEntityColumn); set => SetColumnValue(PrimaryVendorItemNumEntityColumn, value); }
        public string ProductStatusName { get => GetColumnValue<string>(ProductStatusNameEntityColumn); set => SetColumnValue(ProductStatusNameEntityColumn, value); }
        public string PromoTag { get => GetColumnValue<string>(PromoTagEntityColumn); set => SetColumnValue(PromoTagEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public string SubCategory { get => GetColumnValue<string>(SubCategoryEntityColumn); set => SetColumnValue(SubCategoryEntityColumn, value); }
        public long? SubCategoryCode { get => GetColumnValue<long?>(SubCategoryCodeEntityColumn); set => SetColumnValue(SubCategoryCodeEntityColumn, value); }
        /// <summary>
        /// The Udf properties expose the raw strings; no trimming or defaulting happens here.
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
        /// The nullable type lets VariableMinPrice be null, which is distinct from a minimum of
        /// 0.00.
        /// </summary>
        public decimal? VariableMinPrice { get => GetColumnValue<decimal?>(VariableMinPriceEntityColumn); set => SetColumnValue(VariableMinPriceEntityColumn, value); }
        public string WeightUnit { get => GetColumnValue<string>(WeightUnitEntityColumn); set => SetColumnValue(WeightUnitEntityColumn, value); }
        /// <summary>
        /// WholesalePrice is the last column; a new column goes in as a descriptor in the block
        /// above and a property here, both naming the same EntityColumn.
        /// </summary>
        public decimal WholesalePrice { get => GetColumnValue<decimal>(WholesalePriceEntityColumn); set => SetColumnValue(WholesalePriceEntityColumn, value); }
    }

    public sealed partial class viewProductListHO : viewProductListHODataRow
    {
        /// <summary>
        /// The concrete row; the descriptors above name this type in typeof, so they belong to
        /// viewProductListHO and not to the abstract base.
        /// </summary>
        public viewProductListHO(DataRowBuilder builder) : base(builder) { }
    }
}
