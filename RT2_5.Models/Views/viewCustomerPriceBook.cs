/*
 * Maps rows of a customer price book view: product and customer keys, SKU and description texts,
 * sizes and colour, a customer price, cost figures, and percent-based pricing fields. Each
 * property is a pass-through to GetColumnValue or SetColumnValue, using a static EntityColumn that
 * names the column and its type. No pricing is computed here. Related values such as
 * CustomerPrice, CalculatedPrice and PercentOffCatalog are independent stored columns, and setting
 * one leaves the others unchanged. Rows are built only from a DataRowBuilder handed up to Entity.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewCustomerPriceBookDataRow : Entity
    {
        protected viewCustomerPriceBookDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only one of the twenty columns built with the extra true argument; every other
        /// column uses the three-argument form.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "Id", typeof(long), true);
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "ProductId", typeof(long));
        /// <summary>
        /// ProductId and CustomerCode are separate non-nullable long columns that sit alongside Id
        /// in the same row.
        /// </summary>
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "CustomerCode", typeof(long));
        /// <summary>
        /// Sku and SkuExtended are two separate string columns; nothing here builds one from the
        /// other.
        /// </summary>
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "SkuExtended", typeof(string));
        /// <summary>
        /// The four Description columns are independent strings, numbered only by their names.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "Description4", typeof(string));
        /// <summary>
        /// Size1, Size2 and Color are plain string columns with no typed or range checks in this
        /// class.
        /// </summary>
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "Size2", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "Color", typeof(string));
        /// <summary>
        /// CustomerPrice is a non-nullable decimal, unlike CalculatedPrice below, so it always
        /// reads as a number.
        /// </summary>
        public static readonly EntityColumn CustomerPriceEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "CustomerPrice", typeof(decimal));
        public static readonly EntityColumn PrimaryVendorItemNumEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "PrimaryVendorItemNum", typeof(string));
        /// <summary>
        /// The column name string is spelled exactly as the property, PriceBoodModifyDate, and both
        /// must stay in step if either is changed.
        /// </summary>
        public static readonly EntityColumn PriceBoodModifyDateEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "PriceBoodModifyDate", typeof(DateTime));
        /// <summary>
        /// LastCost and AverageCost are both non-nullable decimals and are stored separately; this
        /// class does not average or update either one.
        /// </summary>
        public static readonly EntityColumn LastCostEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "LastCost", typeof(decimal));
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "AverageCost", typeof(decimal));
        /// <summary>
        /// CalculatedPrice is declared decimal?, so a row may hold no calculated price at all.
        /// </summary>
        public static readonly EntityColumn CalculatedPriceEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "CalculatedPrice", typeof(decimal?));
        /// <summary>
        /// UsePercentCalc is a non-nullable bool stored beside PercentOffCatalog; no code in this
        /// class reads one to decide the other.
        /// </summary>
        public static readonly EntityColumn UsePercentCalcEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "UsePercentCalc", typeof(bool));
        /// <summary>
        /// PercentOffCatalog is an int?, whole numbers only and possibly empty, while the price
        /// columns are decimals.
        /// </summary>
        public static readonly EntityColumn PercentOffCatalogEntityColumn = new EntityColumn(typeof(viewCustomerPriceBook), "PercentOffCatalog", typeof(int?));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public decimal CustomerPrice { get => GetColumnValue<decimal>(CustomerPriceEntityColumn); set => SetColumnValue(CustomerPriceEntityColumn, value); }
        public string PrimaryVendorItemNum { get => GetColumnValue<string>(PrimaryVendorItemNumEntityColumn); set => SetColumnValue(PrimaryVendorItemNumEntityColumn, value); }
        public DateTime PriceBoodModifyDate { get => GetColumnValue<DateTime>(PriceBoodModifyDateEntityColumn); set => SetColumnValue(PriceBoodModifyDateEntityColumn, value); }
        public decimal LastCost { get => GetColumnValue<decimal>(LastCostEntityColumn); set => SetColumnValue(LastCostEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
        /// <summary>
        /// The getter's type argument is decimal?, matching the descriptor, so a missing value
        /// comes back as null rather than zero.
        /// </summary>
        public decimal? CalculatedPrice { get => GetColumnValue<decimal?>(CalculatedPriceEntityColumn); set => SetColumnValue(CalculatedPriceEntityColumn, value); }
        public bool UsePercentCalc { get => GetColumnValue<bool>(UsePercentCalcEntityColumn); set => SetColumnValue(UsePercentCalcEntityColumn, value); }
        /// <summary>
        /// Read as int?, the same type the descriptor declares, so callers must handle the empty
        /// case.
        /// </summary>
        public int? PercentOffCatalog { get => GetColumnValue<int?>(PercentOffCatalogEntityColumn); set => SetColumnValue(PercentOffCatalogEntityColumn, value); }
    }

    public sealed partial class viewCustomerPriceBook : viewCustomerPriceBookDataRow
    {
        /// <summary>
        /// The sealed type named by every descriptor above; its constructor only forwards the
        /// builder.
        /// </summary>
        public viewCustomerPriceBook(DataRowBuilder builder) : base(builder) { }
    }
}
