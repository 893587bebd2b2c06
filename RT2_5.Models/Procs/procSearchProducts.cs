/*
 * Maps an eight-column product row with a long Id, six string columns and a decimal CatalogPrice.
 * Each static EntityColumn pairs a column name with its CLR type under the sealed
 * procSearchProducts type, and each property gets or sets its value through that column, so the
 * abstract base carries the whole mapping.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procSearchProductsDataRow : Entity
    {
        protected procSearchProductsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// These columns repeat names and types used in procProductSearchResult, but they are
        /// separate EntityColumn objects owned by this type, so a change to one class's mapping
        /// does not affect the other.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(procSearchProducts), "Id", typeof(long));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(procSearchProducts), "Description", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(procSearchProducts), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(procSearchProducts), "SkuExtended", typeof(string));
        public static readonly EntityColumn Size1EntityColumn = new EntityColumn(typeof(procSearchProducts), "Size1", typeof(string));
        public static readonly EntityColumn Size2EntityColumn = new EntityColumn(typeof(procSearchProducts), "Size2", typeof(string));
        public static readonly EntityColumn ColorEntityColumn = new EntityColumn(typeof(procSearchProducts), "Color", typeof(string));
        /// <summary>
        /// CatalogPrice is the only non-string value besides Id; it is declared decimal, not
        /// decimal?, to match the GetColumnValue&lt;decimal&gt; call below.
        /// </summary>
        public static readonly EntityColumn CatalogPriceEntityColumn = new EntityColumn(typeof(procSearchProducts), "CatalogPrice", typeof(decimal));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
        public string Size1 { get => GetColumnValue<string>(Size1EntityColumn); set => SetColumnValue(Size1EntityColumn, value); }
        public string Size2 { get => GetColumnValue<string>(Size2EntityColumn); set => SetColumnValue(Size2EntityColumn, value); }
        public string Color { get => GetColumnValue<string>(ColorEntityColumn); set => SetColumnValue(ColorEntityColumn, value); }
        public decimal CatalogPrice { get => GetColumnValue<decimal>(CatalogPriceEntityColumn); set => SetColumnValue(CatalogPriceEntityColumn, value); }
    }

    public sealed partial class procSearchProducts : procSearchProductsDataRow
    {
        public procSearchProducts(DataRowBuilder builder) : base(builder) { }
    }
}
