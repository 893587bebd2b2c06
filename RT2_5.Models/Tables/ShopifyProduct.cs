/*
 * Gives one ShopifyProduct record typed access to three long columns through static EntityColumns
 * and properties calling GetColumnValue and SetColumnValue. The sealed class only forwards its
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ShopifyProductDataRow : Entity
    {
        protected ShopifyProductDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Here the column built with the trailing true argument is RTPKId rather than Id, the same
        /// pattern ShopifyVariant uses.
        /// </summary>
        public static readonly EntityColumn RTPKIdEntityColumn = new EntityColumn(typeof(ShopifyProduct), "RTPKId", typeof(long), true);
        public static readonly EntityColumn RTShopifyStoreFKIdEntityColumn = new EntityColumn(typeof(ShopifyProduct), "RTShopifyStoreFKId", typeof(long));
        /// <summary>
        /// ShopifyProductId is separate from RTPKId. ShopifyVariant carries a long column with the
        /// same ShopifyProductId name.
        /// </summary>
        public static readonly EntityColumn ShopifyProductIdEntityColumn = new EntityColumn(typeof(ShopifyProduct), "ShopifyProductId", typeof(long));
        public long RTPKId { get => GetColumnValue<long>(RTPKIdEntityColumn); set => SetColumnValue(RTPKIdEntityColumn, value); }
        public long RTShopifyStoreFKId { get => GetColumnValue<long>(RTShopifyStoreFKIdEntityColumn); set => SetColumnValue(RTShopifyStoreFKIdEntityColumn, value); }
        public long ShopifyProductId { get => GetColumnValue<long>(ShopifyProductIdEntityColumn); set => SetColumnValue(ShopifyProductIdEntityColumn, value); }
    }

    public sealed partial class ShopifyProduct : ShopifyProductDataRow
    {
        public ShopifyProduct(DataRowBuilder builder) : base(builder) { }
    }
}
