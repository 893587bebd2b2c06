/*
 * Gives one ShopifyStore record typed access to its id, an admin account number, API credentials,
 * a store id, a name and a URL. Each is declared as a static EntityColumn and reached by a
 * property through GetColumnValue and SetColumnValue. The sealed ShopifyStore adds only a
 * constructor that forwards its DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ShopifyStoreDataRow : Entity
    {
        protected ShopifyStoreDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ShopifyStore), "Id", typeof(long), true);
        /// <summary>
        /// The column is named ShopifyAdminAccount, like the class, but it holds a long. The
        /// property therefore returns a number rather than a ShopifyAdminAccount entity, and no
        /// lookup from it is done here.
        /// </summary>
        public static readonly EntityColumn ShopifyAdminAccountEntityColumn = new EntityColumn(typeof(ShopifyStore), "ShopifyAdminAccount", typeof(long));
        /// <summary>
        /// ApiKey and ApiPassword are string columns read and written exactly like the others, with
        /// no transformation in these accessors.
        /// </summary>
        public static readonly EntityColumn ApiKeyEntityColumn = new EntityColumn(typeof(ShopifyStore), "ApiKey", typeof(string));
        public static readonly EntityColumn ApiPasswordEntityColumn = new EntityColumn(typeof(ShopifyStore), "ApiPassword", typeof(string));
        public static readonly EntityColumn ShopifyStoreIdEntityColumn = new EntityColumn(typeof(ShopifyStore), "ShopifyStoreId", typeof(long));
        public static readonly EntityColumn StoreNameEntityColumn = new EntityColumn(typeof(ShopifyStore), "StoreName", typeof(string));
        public static readonly EntityColumn StoreUrlEntityColumn = new EntityColumn(typeof(ShopifyStore), "StoreUrl", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long ShopifyAdminAccount { get => GetColumnValue<long>(ShopifyAdminAccountEntityColumn); set => SetColumnValue(ShopifyAdminAccountEntityColumn, value); }
        public string ApiKey { get => GetColumnValue<string>(ApiKeyEntityColumn); set => SetColumnValue(ApiKeyEntityColumn, value); }
        public string ApiPassword { get => GetColumnValue<string>(ApiPasswordEntityColumn); set => SetColumnValue(ApiPasswordEntityColumn, value); }
        /// <summary>
        /// ShopifyStoreId is a separate long from Id, which is the column built with the trailing
        /// true argument.
        /// </summary>
        public long ShopifyStoreId { get => GetColumnValue<long>(ShopifyStoreIdEntityColumn); set => SetColumnValue(ShopifyStoreIdEntityColumn, value); }
        public string StoreName { get => GetColumnValue<string>(StoreNameEntityColumn); set => SetColumnValue(StoreNameEntityColumn, value); }
        public string StoreUrl { get => GetColumnValue<string>(StoreUrlEntityColumn); set => SetColumnValue(StoreUrlEntityColumn, value); }
    }

    public sealed partial class ShopifyStore : ShopifyStoreDataRow
    {
        public ShopifyStore(DataRowBuilder builder) : base(builder) { }
    }
}
