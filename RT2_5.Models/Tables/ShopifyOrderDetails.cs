/*
 * Gives one ShopifyOrderDetails record typed access to its single long column,
 * RTShopifyVariantFKId, through a static EntityColumn and a property calling GetColumnValue and
 * SetColumnValue.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ShopifyOrderDetailsDataRow : Entity
    {
        protected ShopifyOrderDetailsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Its type matches ShopifyVariant.RTPKId, a long column; no column here takes the trailing
        /// true argument.
        /// </summary>
        public static readonly EntityColumn RTShopifyVariantFKIdEntityColumn = new EntityColumn(typeof(ShopifyOrderDetails), "RTShopifyVariantFKId", typeof(long));
        public long RTShopifyVariantFKId { get => GetColumnValue<long>(RTShopifyVariantFKIdEntityColumn); set => SetColumnValue(RTShopifyVariantFKIdEntityColumn, value); }
    }

    public sealed partial class ShopifyOrderDetails : ShopifyOrderDetailsDataRow
    {
        public ShopifyOrderDetails(DataRowBuilder builder) : base(builder) { }
    }
}
