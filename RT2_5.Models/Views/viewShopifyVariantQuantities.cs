/*
 * Exposes a row pairing RTShopifyVariantId with ShopifyLocationId, both long, through static
 * EntityColumn descriptors and matching properties. Neither is declared with the extra true
 * argument that some other rows use.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewShopifyVariantQuantitiesDataRow : Entity
    {
        protected viewShopifyVariantQuantitiesDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn RTShopifyVariantIdEntityColumn = new EntityColumn(typeof(viewShopifyVariantQuantities), "RTShopifyVariantId", typeof(long));
        public static readonly EntityColumn ShopifyLocationIdEntityColumn = new EntityColumn(typeof(viewShopifyVariantQuantities), "ShopifyLocationId", typeof(long));
        /// <summary>
        /// Assigning 12 to ShopifyLocationId passes 12 to SetColumnValue with
        /// ShopifyLocationIdEntityColumn, and the getter reads through that same descriptor as a
        /// long.
        /// </summary>
        public long RTShopifyVariantId { get => GetColumnValue<long>(RTShopifyVariantIdEntityColumn); set => SetColumnValue(RTShopifyVariantIdEntityColumn, value); }
        public long ShopifyLocationId { get => GetColumnValue<long>(ShopifyLocationIdEntityColumn); set => SetColumnValue(ShopifyLocationIdEntityColumn, value); }
    }

    public sealed partial class viewShopifyVariantQuantities : viewShopifyVariantQuantitiesDataRow
    {
        public viewShopifyVariantQuantities(DataRowBuilder builder) : base(builder) { }
    }
}
