/*
 * Declares a row type with four typed columns. Each static EntityColumn names one column and its
 * CLR type, and each property reads or writes the row through that column with GetColumnValue and
 * SetColumnValue. The columns are declared against the sealed subclass type, so the abstract base
 * serves that one class.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class procTopStoreProductQuantitiesSoldDataRow : Entity
    {
        protected procTopStoreProductQuantitiesSoldDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// These are static readonly descriptors that all rows share. The properties below look
        /// values up through them, so a column name here must match the row's column name.
        /// </summary>
        public static readonly EntityColumn StoreEntityColumn = new EntityColumn(typeof(procTopStoreProductQuantitiesSold), "Store", typeof(string));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(procTopStoreProductQuantitiesSold), "Sku", typeof(string));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(procTopStoreProductQuantitiesSold), "Description", typeof(string));
        /// <summary>
        /// This column is typed int?, so TotalQuantity can be null. Callers that add totals up need
        /// a fallback such as ?? 0.
        /// </summary>
        public static readonly EntityColumn TotalQuantityEntityColumn = new EntityColumn(typeof(procTopStoreProductQuantitiesSold), "TotalQuantity", typeof(int?));
        /// <summary>
        /// Each setter writes through SetColumnValue on this row's column rather than to a field,
        /// so the value lives in the row itself.
        /// </summary>
        public string Store { get => GetColumnValue<string>(StoreEntityColumn); set => SetColumnValue(StoreEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public int? TotalQuantity { get => GetColumnValue<int?>(TotalQuantityEntityColumn); set => SetColumnValue(TotalQuantityEntityColumn, value); }
    }

    public sealed partial class procTopStoreProductQuantitiesSold : procTopStoreProductQuantitiesSoldDataRow
    {
        public procTopStoreProductQuantitiesSold(DataRowBuilder builder) : base(builder) { }
    }
}
