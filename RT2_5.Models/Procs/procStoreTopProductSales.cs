/*
 * Maps a four-column result row: string Store, Sku and Description plus a nullable decimal
 * TotalLineItemPrice. Each is exposed as a property that gets and sets its value through a static
 * EntityColumn registered on the sealed subclass.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procStoreTopProductSalesDataRow : Entity
    {
        protected procStoreTopProductSalesDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn StoreEntityColumn = new EntityColumn(typeof(procStoreTopProductSales), "Store", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(procStoreTopProductSales), "Sku", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(procStoreTopProductSales), "Description", typeof(string));
        /// <summary>
        /// TotalLineItemPrice is the only numeric column and the only nullable one. Its name is
        /// singular, unlike TotalLineItemsPrice in procStoreSales, and the mapping relies on the
        /// string exactly as written here.
        /// </summary>
        public static readonly EntityColumn TotalLineItemPriceEntityColumn = new EntityColumn(typeof(procStoreTopProductSales), "TotalLineItemPrice", typeof(decimal?));
        public string Store { get => GetColumnValue<string>(StoreEntityColumn); set => SetColumnValue(StoreEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public decimal? TotalLineItemPrice { get => GetColumnValue<decimal?>(TotalLineItemPriceEntityColumn); set => SetColumnValue(TotalLineItemPriceEntityColumn, value); }
    }

    public sealed partial class procStoreTopProductSales : procStoreTopProductSalesDataRow
    {
        public procStoreTopProductSales(DataRowBuilder builder) : base(builder) { }
    }
}
