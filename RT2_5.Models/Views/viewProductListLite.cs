/*
 * Maps one row shape of 42 named columns onto typed C# properties for the entity type
 * viewProductListLite. The abstract viewProductListLiteDataRow holds a static EntityColumn
 * descriptor for each column, naming the column and its CLR type. Each descriptor has one property
 * whose getter and setter pass it to the inherited GetColumnValue and SetColumnValue, so all
 * storage stays in the Entity base. The sealed viewProductListLite adds only a constructor that
 * forwards the DataRowBuilder, so instances come from the table machinery that supplies builders.
 * System is imported only for DateTime.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductListLiteDataRow : Entity
    {
        /// <summary>
        /// Protected, so only derived types such as viewProductListLite can call it; the builder
        /// goes unchanged to the Entity base, which owns the row's values. In ADO.NET a
        /// DataRowBuilder is handed out by a DataTable when it creates a row, so this chain runs
        /// when the table builds rows, not on a plain request from user code.
        /// </summary>
        protected viewProductListLiteDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Every descriptor is created with typeof(viewProductListLite), the sealed derived type,
        /// not this abstract class, so the columns belong to the concrete entity. Id is the only
        /// one of the 42 descriptors given a fourth argument, true; all others use the
        /// three-argument form. Descriptors are static readonly, so one shared instance per column
        /// serves every row.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewProductListLite), "Id", typeof(long), true);
        /// <summary>
        /// The string passed here, not the property name, is what identifies the column, so
        /// renaming a property leaves its column unchanged.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewProductListLite), "CompanyCode", typeof(long));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewProductListLite), "Description", typeof(string));
        /// <summary>
        /// ModifyDate is the only DateTime column here and the reason the file imports System.
        /// </summary>
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(viewProductListLite), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductListLite), "SkuExtended", typeof(string));
        public static readonly EntityColumn AllowPriceLevelsEntityColumn = new EntityColumn(typeof(viewProductListLite), "AllowPriceLevels", typeof(bool));
        public static readonly EntityColumn BrandEntityColumn = new EntityColumn(typeof(viewProductListLite), "Brand", typeof(string));
        /// <summary>
        /// BrandId is declared long? while Id and CompanyCode are plain long, so unlike those it
        /// can carry no value; Brand just above is a separate string column with its own
        /// descriptor.
        /// </summary>
        public static readonly EntityColumn BrandIdEntityColumn = new EntityColumn(typeof(viewProductListLite), "BrandId", typeof(long?));
        /// <summary>
        /// Price columns use decimal: CatalogPrice and WholesalePrice are non-nullable, while
        /// VariableMaxPrice and VariableMinPrice further down are decimal?.
        /// </summary>
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(viewProductListLite), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewProductListLite), "Color", typeof(string));
        public static readonly EntityColumn EnforceSNEntityColumn = new EntityColumn(typeof(viewProductListLite), "EnforceSN", typeof(bool));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewProductListLite), "Inactive", typeof(bool));
        public static readonly EntityColumn IsAgeRestrictedEntityColumn = new EntityColumn(typeof(viewProductListLite), "IsAgeRestricted", typeof(bool));
        public static readonly EntityColumn IsCaseProductEntityColumn = new EntityColumn(typeof(viewProductListLite), "IsCaseProduct", typeof(bool));
        public static readonly EntityColumn IsFoodEntityColumn = new EntityColumn(typeof(viewProductListLite), "IsFood", typeof(bool));
        public static readonly EntityColumn IsLaborEntityColumn = new EntityColumn(typeof(viewProductListLite), "IsLabor", typeof(bool));
        public static readonly EntityColumn IsNonInventoryEntityColumn = new EntityColumn(typeof(viewProductListLite), "IsNonInventory", typeof(bool));
        public static readonly EntityColumn IsStyleItemEntityColumn = new EntityColumn(typeof(viewProductListLite), "IsStyleItem", typeof(bool));
        public static readonly EntityColumn IsTaxableEntityColumn = new EntityColumn(typeof(viewProductListLite), "IsTaxable", typeof(bool));
        public static readonly EntityColumn IsTobaccoEntityColumn = new EntityColumn(typeof(viewProductListLite), "IsTobacco", typeof(bool));
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(viewProductListLite), "IsUOM", typeof(bool));
        public static readonly EntityColumn IsVariablePriceEntityColumn = new EntityColumn(typeof(viewProductListLite), "IsVariablePrice", typeof(bool));
        public static readonly EntityColumn IsWebFeaturedEntityColumn = new EntityColumn(typeof(viewProductListLite), "IsWebFeatured", typeof(bool));
        public static readonly EntityColumn IsWebItemEntityColumn = new EntityColumn(typeof(viewProductListLite), "IsWebItem", typeof(bool));
        public static readonly EntityColumn IsWebPublishedEntityColumn = new EntityColumn(typeof(viewProductListLite), "IsWebPublished", typeof(bool));
        public static readonly EntityColumn ItemDimensionsEntityColumn = new EntityColumn(typeof(viewProductListLite), "ItemDimensions", typeof(string));
        /// <summary>
        /// MinAgeRestriction is the only int column, and a plain int rather than int?; nothing in
        /// this class ties it to the separate IsAgeRestricted bool.
        /// </summary>
        public static readonly EntityColumn MinAgeRestrictionEntityColumn = new EntityColumn(typeof(viewProductListLite), "MinAgeRestriction", typeof(int));
        public static readonly EntityColumn NondiscountEntityColumn = new EntityColumn(typeof(viewProductListLite), "Nondiscount", typeof(bool));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(viewProductListLite), "PrimaryVendor", typeof(string));
        /// <summary>
        /// PrimaryVendorId is nullable like BrandId; PrimaryVendor and PrimaryVendorItemNum around
        /// it are string columns read separately, and nothing here keeps them consistent with the
        /// id.
        /// </summary>
        public static readonly EntityColumn PrimaryVendorIdEntityColumn = new EntityColumn(typeof(viewProductListLite), "PrimaryVendorId", typeof(long?));
        public static readonly EntityColumn PrimaryVendorItemNumEntityColumn = new EntityColumn(typeof(viewProductListLite), "PrimaryVendorItemNum", typeof(string));
        public static readonly EntityColumn PromoTagEntityColumn = new EntityColumn(typeof(viewProductListLite), "PromoTag", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewProductListLite), "Size1", typeof(string));
        public static readonly EntityColumn Size1DescriptionEntityColumn = new EntityColumn(typeof(viewProductListLite), "Size1Description", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewProductListLite), "Size2", typeof(string));
        public static readonly EntityColumn Size2DescriptionEntityColumn = new EntityColumn(typeof(viewProductListLite), "Size2Description", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductListLite), "Sku", typeof(string));
        public static readonly EntityColumn SupplementalTaxRequiredEntityColumn = new EntityColumn(typeof(viewProductListLite), "SupplementalTaxRequired", typeof(bool));
        /// <summary>
        /// The two variable price bounds are the only nullable decimals; no code in this class
        /// compares them or relates them to IsVariablePrice.
        /// </summary>
        public static readonly EntityColumn VariableMaxPriceEntityColumn = new EntityColumn(typeof(viewProductListLite), "VariableMaxPrice", typeof(decimal?));
        public static readonly EntityColumn VariableMinPriceEntityColumn = new EntityColumn(typeof(viewProductListLite), "VariableMinPrice", typeof(decimal?));
        public static readonly EntityColumn WeightUnitEntityColumn = new EntityColumn(typeof(viewProductListLite), "WeightUnit", typeof(string));
        public static readonly EntityColumn WholesalePriceEntityColumn = new EntityColumn(typeof(viewProductListLite), "WholesalePrice", typeof(decimal));
        /// <summary>
        /// Properties follow the descriptors above in the same order, one for each. Each getter's
        /// type argument repeats the type given to its descriptor, here long for Id, so a change to
        /// a column's type has to be made in both places. No property converts or checks anything
        /// itself: reading Id asks the base for the value under IdEntityColumn, and assigning it
        /// hands the new value to SetColumnValue with that same descriptor.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public bool AllowPriceLevels { get => GetColumnValue<bool>(AllowPriceLevelsEntityColumn); set => SetColumnValue(AllowPriceLevelsEntityColumn, value); }
        public string Brand { get => GetColumnValue<string>(BrandEntityColumn); set => SetColumnValue(BrandEntityColumn, value); }
        /// <summary>
        /// The read uses GetColumnValue&lt;long?&gt;, so the nullable type reaches callers, who
        /// must check HasValue before using BrandId as a number.
        /// </summary>
        public long? BrandId { get => GetColumnValue<long?>(BrandIdEntityColumn); set => SetColumnValue(BrandIdEntityColumn, value); }
        /// <summary>
        /// For example, `row.CatalogPrice = 12.50m` calls SetColumnValue(CatalogPriceEntityColumn,
        /// 12.50m), and a later read calls GetColumnValue&lt;decimal&gt;(CatalogPriceEntityColumn)
        /// on the same descriptor; no other column is touched.
        /// </summary>
        public decimal CatalogPrice { get => GetColumnValue<decimal>(CatalogPriceEntityColumn); set => SetColumnValue(CatalogPriceEntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public bool EnforceSN { get => GetColumnValue<bool>(EnforceSNEntityColumn); set => SetColumnValue(EnforceSNEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public bool IsAgeRestricted { get => GetColumnValue<bool>(IsAgeRestrictedEntityColumn); set => SetColumnValue(IsAgeRestrictedEntityColumn, value); }
        public bool IsCaseProduct { get => GetColumnValue<bool>(IsCaseProductEntityColumn); set => SetColumnValue(IsCaseProductEntityColumn, value); }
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
        /// <summary>
        /// Neither getter nor setter checks the value, so any integer, negative included, is passed
        /// to the base as given.
        /// </summary>
        public int MinAgeRestriction { get => GetColumnValue<int>(MinAgeRestrictionEntityColumn); set => SetColumnValue(MinAgeRestrictionEntityColumn, value); }
        public bool Nondiscount { get => GetColumnValue<bool>(NondiscountEntityColumn); set => SetColumnValue(NondiscountEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        public long? PrimaryVendorId { get => GetColumnValue<long?>(PrimaryVendorIdEntityColumn); set => SetColumnValue(PrimaryVendorIdEntityColumn, value); }
        public string PrimaryVendorItemNum { get => GetColumnValue<string>(PrimaryVendorItemNumEntityColumn); set => SetColumnValue(PrimaryVendorItemNumEntityColumn, value); }
        public string PromoTag { get => GetColumnValue<string>(PromoTagEntityColumn); set => SetColumnValue(PromoTagEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size1Description { get => GetColumnValue<string>(Size1DescriptionEntityColumn); set => SetColumnValue(Size1DescriptionEntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Size2Description { get => GetColumnValue<string>(Size2DescriptionEntityColumn); set => SetColumnValue(Size2DescriptionEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public bool SupplementalTaxRequired { get => GetColumnValue<bool>(SupplementalTaxRequiredEntityColumn); set => SetColumnValue(SupplementalTaxRequiredEntityColumn, value); }
        /// <summary>
        /// VariableMaxPrice and VariableMinPrice come back as decimal?, so a caller comparing them
        /// has to handle either one being null.
        /// </summary>
        public decimal? VariableMaxPrice { get => GetColumnValue<decimal?>(VariableMaxPriceEntityColumn); set => SetColumnValue(VariableMaxPriceEntityColumn, value); }
        public decimal? VariableMinPrice { get => GetColumnValue<decimal?>(VariableMinPriceEntityColumn); set => SetColumnValue(VariableMinPriceEntityColumn, value); }
        public string WeightUnit { get => GetColumnValue<string>(WeightUnitEntityColumn); set => SetColumnValue(WeightUnitEntityColumn, value); }
        /// <summary>
        /// WholesalePrice closes the list; a new column needs both a descriptor above and a
        /// property here, with the same CLR type in each.
        /// </summary>
        public decimal WholesalePrice { get => GetColumnValue<decimal>(WholesalePriceEntityColumn); set => SetColumnValue(WholesalePriceEntityColumn, value); }
    }

    public sealed partial class viewProductListLite : viewProductListLiteDataRow
    {
        /// <summary>
        /// Sealed, and it only forwards the builder; its public constructor, unlike the protected
        /// base one, lets row-creating code build the concrete type. Being partial, it can gain
        /// members in another declaration without touching the column mapping.
        /// </summary>
        public viewProductListLite(DataRowBuilder builder) : base(builder) { }
    }
}
