/*
 * Maps a ShopifyOrder row. The abstract data-row base defines three long columns and a typed
 * property for each of them. The sealed class is the entity that is built from a DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ShopifyOrderDataRow : Entity
    {
        protected ShopifyOrderDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// RTPKId is built with the extra true argument, while the other two columns pass only
        /// owner, name and type.
        /// </summary>
        public static readonly EntityColumn RTPKIdEntityColumn = new EntityColumn(typeof(ShopifyOrder), "RTPKId", typeof(long), true);
        public static readonly EntityColumn RTShopifyStoreFKIdEntityColumn = new EntityColumn(typeof(ShopifyOrder), "RTShopifyStoreFKId", typeof(long));
        public static readonly EntityColumn ShopifyLocationIdEntityColumn = new EntityColumn(typeof(ShopifyOrder), "ShopifyLocationId", typeof(long));
        /// <summary>
        /// Each property reads and writes the row through its static EntityColumn, so the column
        /// definitions must exist before any property is used.
        /// </summary>
        public long RTPKId { get => GetColumnValue<long>(RTPKIdEntityColumn); set => SetColumnValue(RTPKIdEntityColumn, value); }
        public long RTShopifyStoreFKId { get => GetColumnValue<long>(RTShopifyStoreFKIdEntityColumn); set => SetColumnValue(RTShopifyStoreFKIdEntityColumn, value); }
        public long ShopifyLocationId { get => GetColumnValue<long>(ShopifyLocationIdEntityColumn); set => SetColumnValue(ShopifyLocationIdEntityColumn, value); }
    }

    public sealed partial class ShopifyOrder : ShopifyOrderDataRow
    {
        public ShopifyOrder(DataRowBuilder builder) : base(builder) { }
    }
}
