/*
 * Exposes the Sku and SkuExtended string columns of a row as properties, each reading and writing
 * through its own static EntityColumn descriptor. Unlike several other rows, neither column is
 * declared with the extra true argument.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductMinMaxDataRow : Entity
    {
        protected viewProductMinMaxDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn SkuEntityColumn = new EntityColumn(typeof(viewProductMinMax), "Sku", typeof(string));
        public static readonly EntityColumn SkuExtendedEntityColumn = new EntityColumn(typeof(viewProductMinMax), "SkuExtended", typeof(string));
        public string Sku { get => GetColumnValue<string>(SkuEntityColumn); set => SetColumnValue(SkuEntityColumn, value); }
        public string SkuExtended { get => GetColumnValue<string>(SkuExtendedEntityColumn); set => SetColumnValue(SkuExtendedEntityColumn, value); }
    }

    public sealed partial class viewProductMinMax : viewProductMinMaxDataRow
    {
        /// <summary>
        /// The sealed subclass adds only this constructor, which forwards the builder to the
        /// protected base one.
        /// </summary>
        public viewProductMinMax(DataRowBuilder builder) : base(builder) { }
    }
}
