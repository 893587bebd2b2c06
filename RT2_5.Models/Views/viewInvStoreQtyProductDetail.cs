/*
 * Exposes one per-store product-detail row as typed properties. It pairs each stock, on-order,
 * transit and allocation count with a decimal UOM counterpart, and adds store name, pricing, cost,
 * margin, category and brand data, product flags, vendor data, label and type ids and dates. Each
 * column has one static readonly EntityColumn descriptor with its name and CLR type, declared
 * against the sealed viewInvStoreQtyProductDetail. A property passes that descriptor to the Entity
 * base's GetColumnValue or SetColumnValue, so the Entity row holds all state. Unlike the
 * store-quantity type, many columns here are nullable (bool?, long?, decimal?, DateTime?), and
 * every property's type argument matches its descriptor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewInvStoreQtyProductDetailDataRow : Entity
    {
        /// <summary>
        /// Protected and only forwarding the builder to Entity. Construction has no side effects in
        /// this class.
        /// </summary>
        protected viewInvStoreQtyProductDetailDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// AllowOnTransfer is bool? here, so three states reach callers. A test written as
        /// AllowOnTransfer == true treats null as not allowed, while AllowOnTransfer != false
        /// treats null as allowed, so the comparison chosen decides the null case.
        /// </summary>
        public static readonly EntityColumn AllowOnTransferEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "AllowOnTransfer", typeof(bool?));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "CompanyCode", typeof(long));
        /// <summary>
        /// Id is the only descriptor in this class built with the trailing true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Id", typeof(long), true);
        /// <summary>
        /// Inactive is a plain bool. The row is returned the same way whichever value it holds;
        /// nothing here hides inactive rows.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Inactive", typeof(bool));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "InvGroupId", typeof(long));
        /// <summary>
        /// ModifyDate is non-nullable. CreateDate and LastRcvd further down are DateTime?, so only
        /// those two can come back empty.
        /// </summary>
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn NonReturnableEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "NonReturnable", typeof(bool));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "SkuExtended", typeof(string));
        /// <summary>
        /// InvStoreQtyId is a separate long column from Id. Only Id carries the extra true
        /// argument, and neither value is checked against the other here.
        /// </summary>
        public static readonly EntityColumn InvStoreQtyIdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "InvStoreQtyId", typeof(long));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Description", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Size2", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Color", typeof(string));
        /// <summary>
        /// StoreName is held as text. This type has no store id column beside it.
        /// </summary>
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "StoreName", typeof(string));
        public static readonly EntityColumn IsOrderableEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsOrderable", typeof(bool));
        /// <summary>
        /// Nine int counts run from StoreQuantity to AllocatedWorkOrderQty. No total or available
        /// quantity is derived from them in this class.
        /// </summary>
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "StoreQuantity", typeof(int));
        /// <summary>
        /// The column string is "DefectiveQty" here, while the store-quantity type uses
        /// "DeffectiveQuantity". Each matches only its own row, so values cannot be mapped across
        /// by column name.
        /// </summary>
        public static readonly EntityColumn DefectiveQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "DefectiveQty", typeof(int));
        public static readonly EntityColumn OnOrderQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "OnOrderQty", typeof(int));
        public static readonly EntityColumn InboundTransitQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "InboundTransitQty", typeof(int));
        public static readonly EntityColumn OutboundTransitQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "OutboundTransitQty", typeof(int));
        public static readonly EntityColumn AllocatedSalesOrderQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "AllocatedSalesOrderQty", typeof(int));
        public static readonly EntityColumn AllocatedTransferQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "AllocatedTransferQty", typeof(int));
        public static readonly EntityColumn AllocatedWebOrderQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "AllocatedWebOrderQty", typeof(int));
        /// <summary>
        /// AllocatedWorkOrderQty exists only in this type; the store-quantity type has
        /// AllocatedLayawayQty instead.
        /// </summary>
        public static readonly EntityColumn AllocatedWorkOrderQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "AllocatedWorkOrderQty", typeof(int));
        /// <summary>
        /// Each of the nine int counts above has a decimal UOM partner, in the same order from
        /// UOMStoreQty to UOMAllocatedForWorkOrder. Both are stored and neither is derived, so a
        /// row can return StoreQuantity 2 and UOMStoreQty 2.5 together.
        /// </summary>
        public static readonly EntityColumn UOMStoreQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "UOMStoreQty", typeof(decimal));
        public static readonly EntityColumn UOMDefectiveQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "UOMDefectiveQty", typeof(decimal));
        public static readonly EntityColumn UOMOnOrderQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "UOMOnOrderQty", typeof(decimal));
        public static readonly EntityColumn UOMInboundTransitQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "UOMInboundTransitQty", typeof(decimal));
        public static readonly EntityColumn UOMOutboundTransitQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "UOMOutboundTransitQty", typeof(decimal));
        public static readonly EntityColumn UOMAllocatedForSOQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "UOMAllocatedForSOQty", typeof(decimal));
        public static readonly EntityColumn UOMAllocatedForTransferQtyEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "UOMAllocatedForTransferQty", typeof(decimal));
        /// <summary>
        /// The last two UOM column names drop the Qty suffix that the others use. Their strings
        /// must stay exactly as written to match the row.
        /// </summary>
        public static readonly EntityColumn UOMAllocatedForWebOrderEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "UOMAllocatedForWebOrder", typeof(decimal));
        public static readonly EntityColumn UOMAllocatedForWorkOrderEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "UOMAllocatedForWorkOrder", typeof(decimal));
        /// <summary>
        /// Min and Max are plain ints with no ordering or sign check.
        /// </summary>
        public static readonly EntityColumn MinEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Min", typeof(int));
        public static readonly EntityColumn MaxEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Max", typeof(int));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Description4", typeof(string));
        /// <summary>
        /// UseStorePrice is stored beside StorePrice and CatalogPrice, but no effective price is
        /// chosen here. Both prices are always returned as stored.
        /// </summary>
        public static readonly EntityColumn UseStorePriceEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "UseStorePrice", typeof(bool));
        public static readonly EntityColumn StorePriceEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "StorePrice", typeof(decimal));
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "PrimaryVendor", typeof(string));
        /// <summary>
        /// CreateDate is DateTime?, so callers must handle a missing creation date, for example
        /// with CreateDate ?? some fallback, before doing date arithmetic.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "CreateDate", typeof(DateTime?));
        public static readonly EntityColumn Size1DescriptionEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Size1Description", typeof(string));
        public static readonly EntityColumn Size2DescriptionEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Size2Description", typeof(string));
        /// <summary>
        /// Each hierarchy level has a text name and a long? code in separate columns. A row can
        /// hold a name with a null code or the reverse, and nothing here keeps them consistent.
        /// </summary>
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Department", typeof(string));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "DepartmentCode", typeof(long?));
        public static readonly EntityColumn CategoryEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Category", typeof(string));
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "CategoryCode", typeof(long?));
        public static readonly EntityColumn SubCategoryEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "SubCategory", typeof(string));
        public static readonly EntityColumn SubCategoryCodeEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "SubCategoryCode", typeof(long?));
        /// <summary>
        /// Brand text and BrandId follow the same pattern: the id is nullable and independent of
        /// the string.
        /// </summary>
        public static readonly EntityColumn BrandEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Brand", typeof(string));
        public static readonly EntityColumn BrandIdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "BrandId", typeof(long?));
        /// <summary>
        /// The eight Udf columns are opaque strings with no meaning or validation in this class.
        /// </summary>
        public static readonly EntityColumn Udf1EntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Udf1", typeof(string));
        public static readonly EntityColumn Udf2EntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Udf2", typeof(string));
        public static readonly EntityColumn Udf3EntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Udf3", typeof(string));
        public static readonly EntityColumn Udf4EntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Udf4", typeof(string));
        public static readonly EntityColumn Udf5EntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Udf5", typeof(string));
        public static readonly EntityColumn Udf6EntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Udf6", typeof(string));
        public static readonly EntityColumn Udf7EntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Udf7", typeof(string));
        public static readonly EntityColumn Udf8EntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Udf8", typeof(string));
        /// <summary>
        /// Msrp and Margin are stored decimals. Margin is read from its column, not computed, so
        /// StorePrice 10 and AverageCost 6 do not make this class return 0.4 or 40; it returns
        /// whatever the column holds.
        /// </summary>
        public static readonly EntityColumn MsrpEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Msrp", typeof(decimal));
        public static readonly EntityColumn MarginEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Margin", typeof(decimal));
        public static readonly EntityColumn LastCostEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "LastCost", typeof(decimal));
        /// <summary>
        /// These two bools are independent flags. Neither affects any price or cost getter in this
        /// class.
        /// </summary>
        public static readonly EntityColumn NondiscountEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Nondiscount", typeof(bool));
        public static readonly EntityColumn IsFlashItemEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsFlashItem", typeof(bool));
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "AverageCost", typeof(decimal));
        /// <summary>
        /// Notes and PrimaryImageUrl are plain strings. The class does not parse or check the URL
        /// text.
        /// </summary>
        public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "Notes", typeof(string));
        public static readonly EntityColumn PrimaryImageUrlEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "PrimaryImageUrl", typeof(string));
        public static readonly EntityColumn NonCommissionEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "NonCommission", typeof(bool));
        /// <summary>
        /// ProductStatusId is long?, so a row can have no status. The number is passed through with
        /// no lookup here.
        /// </summary>
        public static readonly EntityColumn ProductStatusIdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "ProductStatusId", typeof(long?));
        /// <summary>
        /// These AllowOn flags are all bool?, unlike the plain bool flags of the store-quantity
        /// type. The column string "AllowOnSalesPO" also differs in case from that type's
        /// "AllowOnSalesPo".
        /// </summary>
        public static readonly EntityColumn AllowOnSalesOrderEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "AllowOnSalesOrder", typeof(bool?));
        public static readonly EntityColumn AllowOnServiceOrderEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "AllowOnServiceOrder", typeof(bool?));
        public static readonly EntityColumn AllowOnSalesPOEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "AllowOnSalesPO", typeof(bool?));
        public static readonly EntityColumn AllowOnSalesEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "AllowOnSales", typeof(bool?));
        /// <summary>
        /// From IsFood to EnforceSN the flags are non-nullable bools with no rules between them.
        /// For example, EnforceSN can be true while EnableSN is false, and both are returned as
        /// stored.
        /// </summary>
        public static readonly EntityColumn IsFoodEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsFood", typeof(bool));
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsTaxable", typeof(bool));
        public static readonly EntityColumn IsTobaccoEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsTobacco", typeof(bool));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn EnableSNEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "EnableSN", typeof(bool));
        public static readonly EntityColumn EnforceSNEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "EnforceSN", typeof(bool));
        /// <summary>
        /// SpiffAmount is a non-nullable decimal, so an absent amount can only appear as some
        /// concrete number.
        /// </summary>
        public static readonly EntityColumn SpiffAmountEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "SpiffAmount", typeof(decimal));
        public static readonly EntityColumn SupplementalTaxRequiredEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "SupplementalTaxRequired", typeof(bool));
        /// <summary>
        /// MinAgeRestriction is a non-nullable int stored apart from IsAgeRestricted. A row with
        /// IsAgeRestricted false can still return a MinAgeRestriction of 21, so readers should
        /// check the flag first.
        /// </summary>
        public static readonly EntityColumn IsAgeRestrictedEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsAgeRestricted", typeof(bool));
        public static readonly EntityColumn MinAgeRestrictionEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "MinAgeRestriction", typeof(int));
        public static readonly EntityColumn IsStyleItemEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsStyleItem", typeof(bool));
        public static readonly EntityColumn IsLaborEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsLabor", typeof(bool));
        /// <summary>
        /// PrimaryVendorId is long? and PrimaryVendorItemNum is text, both independent of the
        /// PrimaryVendor string above. A row can carry a vendor name with a null id.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorIdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "PrimaryVendorId", typeof(long?));
        public static readonly EntityColumn PrimaryVendorItemNumEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "PrimaryVendorItemNum", typeof(string));
        public static readonly EntityColumn WeightUnitEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "WeightUnit", typeof(string));
        public static readonly EntityColumn PromoTagEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "PromoTag", typeof(string));
        public static readonly EntityColumn IsCaseProductEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsCaseProduct", typeof(bool));
        /// <summary>
        /// IsVariablePrice is a plain bool, while VariableMinPrice and VariableMaxPrice are
        /// decimal?. No check ties them together: the flag can be true with both bounds null, and a
        /// minimum of 20 with a maximum of 15 is returned as is.
        /// </summary>
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsVariablePrice", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "IsUOM", typeof(bool));
        public static readonly EntityColumn VariableMinPriceEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "VariableMinPrice", typeof(decimal?));
        public static readonly EntityColumn VariableMaxPriceEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "VariableMaxPrice", typeof(decimal?));
        public static readonly EntityColumn UseAltTaxRateEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "UseAltTaxRate", typeof(bool));
        public static readonly EntityColumn ReturnRequiresManagerEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "ReturnRequiresManager", typeof(bool));
        /// <summary>
        /// LabelLayoutId is long?, so a row need not reference any label layout.
        /// </summary>
        public static readonly EntityColumn LabelLayoutIdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "LabelLayoutId", typeof(long?));
        /// <summary>
        /// ProductType is a raw long with no enum mapping here. Callers compare the number
        /// directly.
        /// </summary>
        public static readonly EntityColumn ProductTypeEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "ProductType", typeof(long));
        /// <summary>
        /// LastRcvd is DateTime?, so a row can have no receive date at all.
        /// </summary>
        public static readonly EntityColumn LastRcvdEntityColumn = new EntityColumn(typeof(viewInvStoreQtyProductDetail), "LastRcvd", typeof(DateTime?));
        /// <summary>
        /// The getter's bool? argument repeats the descriptor's type. Changing either to plain bool
        /// without the other breaks that match.
        /// </summary>
        public bool? AllowOnTransfer { get => GetColumnValue<bool?>(AllowOnTransferEntityColumn); set => SetColumnValue(AllowOnTransferEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// The Id setter is public like the rest; nothing here blocks writing to the column marked
        /// with the extra true argument.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public bool NonReturnable { get => GetColumnValue<bool>(NonReturnableEntityColumn); set => SetColumnValue(NonReturnableEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        /// <summary>
        /// InvStoreQtyId is read and written independently of Id.
        /// </summary>
        public long InvStoreQtyId { get => GetColumnValue<long>(InvStoreQtyIdEntityColumn); set => SetColumnValue(InvStoreQtyIdEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public bool IsOrderable { get => GetColumnValue<bool>(IsOrderableEntityColumn); set => SetColumnValue(IsOrderableEntityColumn, value); }
        /// <summary>
        /// The raw whole-number count, returned without subtracting defective, allocated or
        /// outbound quantities.
        /// </summary>
        public int StoreQuantity { get => GetColumnValue<int>(StoreQuantityEntityColumn); set => SetColumnValue(StoreQuantityEntityColumn, value); }
        public int DefectiveQty { get => GetColumnValue<int>(DefectiveQtyEntityColumn); set => SetColumnValue(DefectiveQtyEntityColumn, value); }
        public int OnOrderQty { get => GetColumnValue<int>(OnOrderQtyEntityColumn); set => SetColumnValue(OnOrderQtyEntityColumn, value); }
        public int InboundTransitQty { get => GetColumnValue<int>(InboundTransitQtyEntityColumn); set => SetColumnValue(InboundTransitQtyEntityColumn, value); }
        public int OutboundTransitQty { get => GetColumnValue<int>(OutboundTransitQtyEntityColumn); set => SetColumnValue(OutboundTransitQtyEntityColumn, value); }
        public int AllocatedSalesOrderQty { get => GetColumnValue<int>(AllocatedSalesOrderQtyEntityColumn); set => SetColumnValue(AllocatedSalesOrderQtyEntityColumn, value); }
        public int AllocatedTransferQty { get => GetColumnValue<int>(AllocatedTransferQtyEntityColumn); set => SetColumnValue(AllocatedTransferQtyEntityColumn, value); }
        public int AllocatedWebOrderQty { get => GetColumnValue<int>(AllocatedWebOrderQtyEntityColumn); set => SetColumnValue(AllocatedWebOrderQtyEntityColumn, value); }
        public int AllocatedWorkOrderQty { get => GetColumnValue<int>(AllocatedWorkOrderQtyEntityColumn); set => SetColumnValue(AllocatedWorkOrderQtyEntityColumn, value); }
        /// <summary>
        /// Reads the decimal partner of StoreQuantity. The two getters never consult each other or
        /// IsUOM.
        /// </summary>
        public decimal UOMStoreQty { get => GetColumnValue<decimal>(UOMStoreQtyEntityColumn); set => SetColumnValue(UOMStoreQtyEntityColumn, value); }
        public decimal UOMDefectiveQty { get => GetColumnValue<decimal>(UOMDefectiveQtyEntityColumn); set => SetColumnValue(UOMDefectiveQtyEntityColumn, value); }
        public decimal UOMOnOrderQty { get => GetColumnValue<decimal>(UOMOnOrderQtyEntityColumn); set => SetColumnValue(UOMOnOrderQtyEntityColumn, value); }
        public decimal UOMInboundTransitQty { get => GetColumnValue<decimal>(UOMInboundTransitQtyEntityColumn); set => SetColumnValue(UOMInboundTransitQtyEntityColumn, value); }
        public decimal UOMOutboundTransitQty { get => GetColumnValue<decimal>(UOMOutboundTransitQtyEntityColumn); set => SetColumnValue(UOMOutboundTransitQtyEntityColumn, value); }
        public decimal UOMAllocatedForSOQty { get => GetColumnValue<decimal>(UOMAllocatedForSOQtyEntityColumn); set => SetColumnValue(UOMAllocatedForSOQtyEntityColumn, value); }
        public decimal UOMAllocatedForTransferQty { get => GetColumnValue<decimal>(UOMAllocatedForTransferQtyEntityColumn); set => SetColumnValue(UOMAllocatedForTransferQtyEntityColumn, value); }
        public decimal UOMAllocatedForWebOrder { get => GetColumnValue<decimal>(UOMAllocatedForWebOrderEntityColumn); set => SetColumnValue(UOMAllocatedForWebOrderEntityColumn, value); }
        public decimal UOMAllocatedForWorkOrder { get => GetColumnValue<decimal>(UOMAllocatedForWorkOrderEntityColumn); set => SetColumnValue(UOMAllocatedForWorkOrderEntityColumn, value); }
        public int Min { get => GetColumnValue<int>(MinEntityColumn); set => SetColumnValue(MinEntityColumn, value); }
        public int Max { get => GetColumnValue<int>(MaxEntityColumn); set => SetColumnValue(MaxEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        public bool UseStorePrice { get => GetColumnValue<bool>(UseStorePriceEntityColumn); set => SetColumnValue(UseStorePriceEntityColumn, value); }
        public decimal StorePrice { get => GetColumnValue<decimal>(StorePriceEntityColumn); set => SetColumnValue(StorePriceEntityColumn, value); }
        public decimal CatalogPrice { get => GetColumnValue<decimal>(CatalogPriceEntityColumn); set => SetColumnValue(CatalogPriceEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        /// <summary>
        /// Returns null when the row has no creation date, so the result needs a null check before
        /// any DateTime members are used.
        /// </summary>
        public DateTime? CreateDate { get => GetColumnValue<DateTime?>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public string Size1Description { get => GetColumnValue<string>(Size1DescriptionEntityColumn); set => SetColumnValue(Size1DescriptionEntityColumn, value); }
        public string Size2Description { get => GetColumnValue<string>(Size2DescriptionEntityColumn); set => SetColumnValue(Size2DescriptionEntityColumn, value); }
        public string Department { get => GetColumnValue<string>(DepartmentEntityColumn); set => SetColumnValue(DepartmentEntityColumn, value); }
        /// <summary>
        /// long? result, so DepartmentCode.Value throws when the code is null; HasValue or ??
        /// should be tested first.
        /// </summary>
        public long? DepartmentCode { get => GetColumnValue<long?>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public string Category { get => GetColumnValue<string>(CategoryEntityColumn); set => SetColumnValue(CategoryEntityColumn, value); }
        public long? CategoryCode { get => GetColumnValue<long?>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
        public string SubCategory { get => GetColumnValue<string>(SubCategoryEntityColumn); set => SetColumnValue(SubCategoryEntityColumn, value); }
        public long? SubCategoryCode { get => GetColumnValue<long?>(SubCategoryCodeEntityColumn); set => SetColumnValue(SubCategoryCodeEntityColumn, value); }
        public string Brand { get => GetColumnValue<string>(BrandEntityColumn); set => SetColumnValue(BrandEntityColumn, value); }
        public long? BrandId { get => GetColumnValue<long?>(BrandIdEntityColumn); set => SetColumnValue(BrandIdEntityColumn, value); }
        public string Udf1 { get => GetColumnValue<string>(Udf1EntityColumn); set => SetColumnValue(Udf1EntityColumn, value); }
        public string Udf2 { get => GetColumnValue<string>(Udf2EntityColumn); set => SetColumnValue(Udf2EntityColumn, value); }
        public string Udf3 { get => GetColumnValue<string>(Udf3EntityColumn); set => SetColumnValue(Udf3EntityColumn, value); }
        public string Udf4 { get => GetColumnValue<string>(Udf4EntityColumn); set => SetColumnValue(Udf4EntityColumn, value); }
        public string Udf5 { get => GetColumnValue<string>(Udf5EntityColumn); set => SetColumnValue(Udf5EntityColumn, value); }
        public string Udf6 { get => GetColumnValue<string>(Udf6EntityColumn); set => SetColumnValue(Udf6EntityColumn, value); }
        public string Udf7 { get => GetColumnValue<string>(Udf7EntityColumn); set => SetColumnValue(Udf7EntityColumn, value); }
        public string Udf8 { get => GetColumnValue<string>(Udf8EntityColumn); set => SetColumnValue(Udf8EntityColumn, value); }
        public decimal Msrp { get => GetColumnValue<decimal>(MsrpEntityColumn); set => SetColumnValue(MsrpEntityColumn, value); }
        /// <summary>
        /// Returns the stored margin. A price or cost change written through the setters above does
        /// not update it.
        /// </summary>
        public decimal Margin { get => GetColumnValue<decimal>(MarginEntityColumn); set => SetColumnValue(MarginEntityColumn, value); }
        public decimal LastCost { get => GetColumnValue<decimal>(LastCostEntityColumn); set => SetColumnValue(LastCostEntityColumn, value); }
        public bool Nondiscount { get => GetColumnValue<bool>(NondiscountEntityColumn); set => SetColumnValue(NondiscountEntityColumn, value); }
        public bool IsFlashItem { get => GetColumnValue<bool>(IsFlashItemEntityColumn); set => SetColumnValue(IsFlashItemEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        public string Notes { get => GetColumnValue<string>(NotesEntityColumn); set => SetColumnValue(NotesEntityColumn, value); }
        public string PrimaryImageUrl { get => GetColumnValue<string>(PrimaryImageUrlEntityColumn); set => SetColumnValue(PrimaryImageUrlEntityColumn, value); }
        public bool NonCommission { get => GetColumnValue<bool>(NonCommissionEntityColumn); set => SetColumnValue(NonCommissionEntityColumn, value); }
        /// <summary>
        /// Returns null for a row with no status.
        /// </summary>
        public long? ProductStatusId { get => GetColumnValue<long?>(ProductStatusIdEntityColumn); set => SetColumnValue(ProductStatusIdEntityColumn, value); }
        public bool? AllowOnSalesOrder { get => GetColumnValue<bool?>(AllowOnSalesOrderEntityColumn); set => SetColumnValue(AllowOnSalesOrderEntityColumn, value); }
        public bool? AllowOnServiceOrder { get => GetColumnValue<bool?>(AllowOnServiceOrderEntityColumn); set => SetColumnValue(AllowOnServiceOrderEntityColumn, value); }
        public bool? AllowOnSalesPO { get => GetColumnValue<bool?>(AllowOnSalesPOEntityColumn); set => SetColumnValue(AllowOnSalesPOEntityColumn, value); }
        /// <summary>
        /// bool? result, so an if statement needs an explicit == true or GetValueOrDefault() to
        /// compile.
        /// </summary>
        public bool? AllowOnSales { get => GetColumnValue<bool?>(AllowOnSalesEntityColumn); set => SetColumnValue(AllowOnSalesEntityColumn, value); }
        public bool IsFood { get => GetColumnValue<bool>(IsFoodEntityColumn); set => SetColumnValue(IsFoodEntityColumn, value); }
        public bool IsTaxable { get => GetColumnValue<bool>(IsTaxableEntityColumn); set => SetColumnValue(IsTaxableEntityColumn, value); }
        public bool IsTobacco { get => GetColumnValue<bool>(IsTobaccoEntityColumn); set => SetColumnValue(IsTobaccoEntityColumn, value); }
        public bool IsNonInventory { get => GetColumnValue<bool>(IsNonInventoryEntityColumn); set => SetColumnValue(IsNonInventoryEntityColumn, value); }
        public bool EnableSN { get => GetColumnValue<bool>(EnableSNEntityColumn); set => SetColumnValue(EnableSNEntityColumn, value); }
        public bool EnforceSN { get => GetColumnValue<bool>(EnforceSNEntityColumn); set => SetColumnValue(EnforceSNEntityColumn, value); }
        public decimal SpiffAmount { get => GetColumnValue<decimal>(SpiffAmountEntityColumn); set => SetColumnValue(SpiffAmountEntityColumn, value); }
        public bool SupplementalTaxRequired { get => GetColumnValue<bool>(SupplementalTaxRequiredEntityColumn); set => SetColumnValue(SupplementalTaxRequiredEntityColumn, value); }
        public bool IsAgeRestricted { get => GetColumnValue<bool>(IsAgeRestrictedEntityColumn); set => SetColumnValue(IsAgeRestrictedEntityColumn, value); }
        /// <summary>
        /// Returns the stored int whether or not IsAgeRestricted is set.
        /// </summary>
        public int MinAgeRestriction { get => GetColumnValue<int>(MinAgeRestrictionEntityColumn); set => SetColumnValue(MinAgeRestrictionEntityColumn, value); }
        public bool IsStyleItem { get => GetColumnValue<bool>(IsStyleItemEntityColumn); set => SetColumnValue(IsStyleItemEntityColumn, value); }
        public bool IsLabor { get => GetColumnValue<bool>(IsLaborEntityColumn); set => SetColumnValue(IsLaborEntityColumn, value); }
        public long? PrimaryVendorId { get => GetColumnValue<long?>(PrimaryVendorIdEntityColumn); set => SetColumnValue(PrimaryVendorIdEntityColumn, value); }
        public string PrimaryVendorItemNum { get => GetColumnValue<string>(PrimaryVendorItemNumEntityColumn); set => SetColumnValue(PrimaryVendorItemNumEntityColumn, value); }
        public string WeightUnit { get => GetColumnValue<string>(WeightUnitEntityColumn); set => SetColumnValue(WeightUnitEntityColumn, value); }
        public string PromoTag { get => GetColumnValue<string>(PromoTagEntityColumn); set => SetColumnValue(PromoTagEntityColumn, value); }
        public bool IsCaseProduct { get => GetColumnValue<bool>(IsCaseProductEntityColumn); set => SetColumnValue(IsCaseProductEntityColumn, value); }
        public bool IsVariablePrice { get => GetColumnValue<bool>(IsVariablePriceEntityColumn); set => SetColumnValue(IsVariablePriceEntityColumn, value); }
        public bool IsUOM { get => GetColumnValue<bool>(IsUOMEntityColumn); set => SetColumnValue(IsUOMEntityColumn, value); }
        /// <summary>
        /// Both variable-price bounds come back as decimal?, and no check relates them to
        /// StorePrice or to each other.
        /// </summary>
        public decimal? VariableMinPrice { get => GetColumnValue<decimal?>(VariableMinPriceEntityColumn); set => SetColumnValue(VariableMinPriceEntityColumn, value); }
        public decimal? VariableMaxPrice { get => GetColumnValue<decimal?>(VariableMaxPriceEntityColumn); set => SetColumnValue(VariableMaxPriceEntityColumn, value); }
        public bool UseAltTaxRate { get => GetColumnValue<bool>(UseAltTaxRateEntityColumn); set => SetColumnValue(UseAltTaxRateEntityColumn, value); }
        public bool ReturnRequiresManager { get => GetColumnValue<bool>(ReturnRequiresManagerEntityColumn); set => SetColumnValue(ReturnRequiresManagerEntityColumn, value); }
        public long? LabelLayoutId { get => GetColumnValue<long?>(LabelLayoutIdEntityColumn); set => SetColumnValue(LabelLayoutIdEntityColumn, value); }
        /// <summary>
        /// Returns the raw long type number.
        /// </summary>
        public long ProductType { get => GetColumnValue<long>(ProductTypeEntityColumn); set => SetColumnValue(ProductTypeEntityColumn, value); }
        /// <summary>
        /// Last accessor. It returns null for a row with no receive date, the same handling
        /// CreateDate needs.
        /// </summary>
        public DateTime? LastRcvd { get => GetColumnValue<DateTime?>(LastRcvdEntityColumn); set => SetColumnValue(LastRcvdEntityColumn, value); }
    }

    public sealed partial class viewInvStoreQtyProductDetail : viewInvStoreQtyProductDetailDataRow
    {
        /// <summary>
        /// Public, so the DataTable machinery that supplies a DataRowBuilder can create rows of
        /// this concrete type.
        /// </summary>
        public viewInvStoreQtyProductDetail(DataRowBuilder builder) : base(builder) { }
    }
}
