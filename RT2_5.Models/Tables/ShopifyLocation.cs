/*
 * Gives one ShopifyLocation record typed access to three long columns through static EntityColumns
 * and properties calling GetColumnValue and SetColumnValue. The sealed class only forwards its
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ShopifyLocationDataRow : Entity
    {
        protected ShopifyLocationDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// None of the three columns is built with the trailing true argument that the Id columns
        /// of the other tables use.
        /// </summary>
        public static readonly EntityColumn RTInvGroupIdEntityColumn = new EntityColumn(typeof(ShopifyLocation), "RTInvGroupId", typeof(long));
        public static readonly EntityColumn RTShopifyStoreFKIdEntityColumn = new EntityColumn(typeof(ShopifyLocation), "RTShopifyStoreFKId", typeof(long));
        public static readonly EntityColumn ShopifyLocationIdEntityColumn = new EntityColumn(typeof(ShopifyLocation), "ShopifyLocationId", typeof(long));
        public long RTInvGroupId { get => GetColumnValue<long>(RTInvGroupIdEntityColumn); set => SetColumnValue(RTInvGroupIdEntityColumn, value); }
        /// <summary>
        /// RTShopifyStoreFKId is a long, the same type as ShopifyStore.Id. The same column name
        /// also appears on ShopifyProduct and ShopifyVariant.
        /// </summary>
        public long RTShopifyStoreFKId { get => GetColumnValue<long>(RTShopifyStoreFKIdEntityColumn); set => SetColumnValue(RTShopifyStoreFKIdEntityColumn, value); }
        public long ShopifyLocationId { get => GetColumnValue<long>(ShopifyLocationIdEntityColumn); set => SetColumnValue(ShopifyLocationIdEntityColumn, value); }
    }

    public sealed partial class ShopifyLocation : ShopifyLocationDataRow
    {
        public ShopifyLocation(DataRowBuilder builder) : base(builder) { }
    }
}
