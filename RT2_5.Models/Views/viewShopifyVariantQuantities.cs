using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewShopifyVariantQuantitiesDataRow : Entity
    {
        /// <summary>
        /// Single-column row that declares only RTShopifyVariantId. Unlike most views here, no
        /// column passes true as the fourth argument.
        /// </summary>
        protected viewShopifyVariantQuantitiesDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn RTShopifyVariantIdEntityColumn = new EntityColumn(typeof(viewShopifyVariantQuantities), "RTShopifyVariantId", typeof(long));
        public long RTShopifyVariantId { get => GetColumnValue<long>(RTShopifyVariantIdEntityColumn); set => SetColumnValue(RTShopifyVariantIdEntityColumn, value); }
    }

    public sealed partial class viewShopifyVariantQuantities : viewShopifyVariantQuantitiesDataRow
    {
        public viewShopifyVariantQuantities(DataRowBuilder builder) : base(builder) { }
    }
}
