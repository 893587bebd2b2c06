/*
 * Gives one ShopifyInventoryItem record typed access to its single long column,
 * ShopifyInventoryItemId, through a static EntityColumn and a property calling GetColumnValue and
 * SetColumnValue.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ShopifyInventoryItemDataRow : Entity
    {
        protected ShopifyInventoryItemDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Unlike most tables here, no column is built with the trailing true argument.
        /// </summary>
        public static readonly EntityColumn ShopifyInventoryItemIdEntityColumn = new EntityColumn(typeof(ShopifyInventoryItem), "ShopifyInventoryItemId", typeof(long));
        public long ShopifyInventoryItemId { get => GetColumnValue<long>(ShopifyInventoryItemIdEntityColumn); set => SetColumnValue(ShopifyInventoryItemIdEntityColumn, value); }
    }

    public sealed partial class ShopifyInventoryItem : ShopifyInventoryItemDataRow
    {
        public ShopifyInventoryItem(DataRowBuilder builder) : base(builder) { }
    }
}
