/*
 * Wraps a single long column, ProductId, as a property of viewProductPriceById; its descriptor is
 * passed true as the fourth EntityColumn argument, and the sealed class only forwards the
 * DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewProductPriceByIdDataRow : Entity
    {
        protected viewProductPriceByIdDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(viewProductPriceById), "ProductId", typeof(long), true);
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class viewProductPriceById : viewProductPriceByIdDataRow
    {
        public viewProductPriceById(DataRowBuilder builder) : base(builder) { }
    }
}
