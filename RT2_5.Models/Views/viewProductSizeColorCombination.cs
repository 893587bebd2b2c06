/*
 * Maps a two-column row, CompanyCode and Sku, onto typed properties that read and write through
 * shared static EntityColumn descriptors; the sealed class only forwards its DataRowBuilder to
 * Entity.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductSizeColorCombinationDataRow : Entity
    {
        protected viewProductSizeColorCombinationDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Neither descriptor passes the extra true argument, and no column here is named Id.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewProductSizeColorCombination), "CompanyCode", typeof(long));
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductSizeColorCombination), "Sku", typeof(string));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
    }

    public sealed partial class viewProductSizeColorCombination : viewProductSizeColorCombinationDataRow
    {
        public viewProductSizeColorCombination(DataRowBuilder builder) : base(builder) { }
    }
}
