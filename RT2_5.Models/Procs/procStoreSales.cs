/*
 * Maps a four-column result row: a string Store and three nullable decimal totals. Static
 * EntityColumn fields name each column and its type on the sealed type, and the properties get and
 * set values only through them.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procStoreSalesDataRow : Entity
    {
        protected procStoreSalesDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn StoreEntityColumn = new EntityColumn(typeof(procStoreSales), "Store", typeof(string));
        /// <summary>
        /// All three totals are decimal?, so any of them can be null, and none is computed from the
        /// others here. A row with TotalLineItemsPrice 100 and TotalTaxes 8 keeps whatever
        /// TotalWithTax it was given, with no check that it equals 108.
        /// </summary>
        public static readonly EntityColumn TotalLineItemsPriceEntityColumn = new EntityColumn(typeof(procStoreSales), "TotalLineItemsPrice", typeof(decimal?));
        public static readonly EntityColumn TotalWithTaxEntityColumn = new EntityColumn(typeof(procStoreSales), "TotalWithTax", typeof(decimal?));
        public static readonly EntityColumn TotalTaxesEntityColumn = new EntityColumn(typeof(procStoreSales), "TotalTaxes", typeof(decimal?));
        public string Store { get => GetColumnValue<string>(StoreEntityColumn); set => SetColumnValue(StoreEntityColumn, value); }
        public decimal? TotalLineItemsPrice { get => GetColumnValue<decimal?>(TotalLineItemsPriceEntityColumn); set => SetColumnValue(TotalLineItemsPriceEntityColumn, value); }
        public decimal? TotalWithTax { get => GetColumnValue<decimal?>(TotalWithTaxEntityColumn); set => SetColumnValue(TotalWithTaxEntityColumn, value); }
        public decimal? TotalTaxes { get => GetColumnValue<decimal?>(TotalTaxesEntityColumn); set => SetColumnValue(TotalTaxesEntityColumn, value); }
    }

    public sealed partial class procStoreSales : procStoreSalesDataRow
    {
        public procStoreSales(DataRowBuilder builder) : base(builder) { }
    }
}
