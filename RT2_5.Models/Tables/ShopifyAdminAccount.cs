/*
 * Gives one ShopifyAdminAccount record typed access to its Id and AccountName. Two static
 * EntityColumns back matching properties that call GetColumnValue and SetColumnValue; the sealed
 * class only forwards its DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ShopifyAdminAccountDataRow : Entity
    {
        protected ShopifyAdminAccountDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ShopifyAdminAccount), "Id", typeof(long), true);
        public static readonly EntityColumn AccountNameEntityColumn = new EntityColumn(typeof(ShopifyAdminAccount), "AccountName", typeof(string));
        /// <summary>
        /// Id is built with the trailing true argument, unlike AccountName.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string AccountName { get => GetColumnValue<string>(AccountNameEntityColumn); set => SetColumnValue(AccountNameEntityColumn, value); }
    }

    public sealed partial class ShopifyAdminAccount : ShopifyAdminAccountDataRow
    {
        public ShopifyAdminAccount(DataRowBuilder builder) : base(builder) { }
    }
}
