/*
 * Maps a sixteen-column product result row onto typed properties. Static EntityColumn fields, each
 * built from the sealed type, a column name and a CLR type, act as the keys. Every property passes
 * its field to GetColumnValue or SetColumnValue, so reads and writes go straight through the row.
 * The abstract base holds the whole mapping, and the sealed subclass only supplies the public
 * constructor that takes a DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procProductSearchResultDataRow : Entity
    {
        /// <summary>
        /// Protected, so only subclasses such as the sealed procProductSearchResult can create this
        /// base from a DataRowBuilder.
        /// </summary>
        protected procProductSearchResultDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Columns are registered against typeof(procProductSearchResult), the sealed subclass, not
        /// this abstract base. The string is the column name, so renaming a property leaves the
        /// mapping as it is, while editing the string changes which column the property uses.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(procProductSearchResult), "Id", typeof(long));
        /// <summary>
        /// The four description columns are separate strings; nothing here joins them or falls back
        /// from one to another when a value is empty.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(procProductSearchResult), "Description", typeof(string));
        public static readonly EntityColumn Description2EntityColumn = new EntityColumn(typeof(procProductSearchResult), "Description2", typeof(string));
        public static readonly EntityColumn Description3EntityColumn = new EntityColumn(typeof(procProductSearchResult), "Description3", typeof(string));
        public static readonly EntityColumn Description4EntityColumn = new EntityColumn(typeof(procProductSearchResult), "Description4", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(procProductSearchResult), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(procProductSearchResult), "SkuExtended", typeof(string));
        /// <summary>
        /// CatalogPrice is declared as a non-nullable decimal, like AverageCost further down,
        /// unlike the two quantity columns, which are nullable.
        /// </summary>
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(procProductSearchResult), "CatalogPrice", typeof(decimal));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(procProductSearchResult), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(procProductSearchResult), "Size2", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(procProductSearchResult), "Color", typeof(string));
        public static readonly EntityColumn PrimaryVendorEntityColumn = new EntityColumn(typeof(procProductSearchResult), "PrimaryVendor", typeof(string));
        /// <summary>
        /// IsUOM is a plain bool, while the two quantity columns after it are nullable and of
        /// different types: decimal? for UOMStoreQty and int? for StoreQuantity. Nothing in this
        /// class chooses between them based on IsUOM.
        /// </summary>
        public static readonly EntityColumn IsUOMEntityColumn = new EntityColumn(typeof(procProductSearchResult), "IsUOM", typeof(bool));
        public static readonly EntityColumn UOMStoreQtyEntityColumn = new EntityColumn(typeof(procProductSearchResult), "UOMStoreQty", typeof(decimal?));
        public static readonly EntityColumn StoreQuantityEntityColumn = new EntityColumn(typeof(procProductSearchResult), "StoreQuantity", typeof(int?));
        public static readonly EntityColumn AverageCostEntityColumn = new EntityColumn(typeof(procProductSearchResult), "AverageCost", typeof(decimal));
        /// <summary>
        /// Each property's generic argument matches its column's declared type, for example long
        /// for Id. Changing one without the other makes the read or write use a type the column was
        /// not declared with.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Description2 { get => GetColumnValue<string>(Description2EntityColumn); set => SetColumnValue(Description2EntityColumn, value); }
        public string Description3 { get => GetColumnValue<string>(Description3EntityColumn); set => SetColumnValue(Description3EntityColumn, value); }
        public string Description4 { get => GetColumnValue<string>(Description4EntityColumn); set => SetColumnValue(Description4EntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public decimal CatalogPrice { get => GetColumnValue<decimal>(CatalogPriceEntityColumn); set => SetColumnValue(CatalogPriceEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public string PrimaryVendor { get => GetColumnValue<string>(PrimaryVendorEntityColumn); set => SetColumnValue(PrimaryVendorEntityColumn, value); }
        public bool IsUOM { get => GetColumnValue<bool>(IsUOMEntityColumn); set => SetColumnValue(IsUOMEntityColumn, value); }
        /// <summary>
        /// UOMStoreQty is read as decimal?, so a fractional quantity such as 2.5 is kept as is,
        /// while StoreQuantity, read as int?, holds whole numbers only.
        /// </summary>
        public decimal? UOMStoreQty { get => GetColumnValue<decimal?>(UOMStoreQtyEntityColumn); set => SetColumnValue(UOMStoreQtyEntityColumn, value); }
        public int? StoreQuantity { get => GetColumnValue<int?>(StoreQuantityEntityColumn); set => SetColumnValue(StoreQuantityEntityColumn, value); }
        public decimal AverageCost { get => GetColumnValue<decimal>(AverageCostEntityColumn); set => SetColumnValue(AverageCostEntityColumn, value); }
    }

    public sealed partial class procProductSearchResult : procProductSearchResultDataRow
    {
        public procProductSearchResult(DataRowBuilder builder) : base(builder) { }
    }
}
