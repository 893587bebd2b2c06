/*
 * Maps a two-column view onto typed properties: Sku as a string and SkuAsNumeric as a long, each
 * read through the inherited column accessors.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewSkuListDataRow : Entity
    {
        protected viewSkuListDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewSkuList), "Sku", typeof(string));
        /// <summary>
        /// SkuAsNumeric is read from its own column. Nothing here parses Sku, so for a Sku of "A12"
        /// the numeric value is whatever the view supplied.
        /// </summary>
        public static readonly EntityColumn SkuAsNumericEntityColumn = new EntityColumn(typeof(viewSkuList), "SkuAsNumeric", typeof(long));
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public long SkuAsNumeric { get => GetColumnValue<long>(SkuAsNumericEntityColumn); set => SetColumnValue(SkuAsNumericEntityColumn, value); }
    }

    public sealed partial class viewSkuList : viewSkuListDataRow
    {
        public viewSkuList(DataRowBuilder builder) : base(builder) { }
    }
}
