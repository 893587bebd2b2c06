/*
 * Maps a row that pairs an inventory group with a product, by their ids, onto typed properties.
 * Unlike most tables in this folder it has no CompanyCode, dates or navigation properties.
 * StorePriceInfo adds only the constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class StorePriceInfoDataRow : Entity
    {
        protected StorePriceInfoDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(StorePriceInfo), "Id", typeof(long), true);
        /// <summary>
        /// Nothing here stops two rows from holding the same InvGroupId and ProductId pair.
        /// </summary>
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(StorePriceInfo), "InvGroupId", typeof(long));
        public static readonly EntityColumn ProductIdEntityColumn = new EntityColumn(typeof(StorePriceInfo), "ProductId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public long ProductId { get => GetColumnValue<long>(ProductIdEntityColumn); set => SetColumnValue(ProductIdEntityColumn, value); }
    }

    public sealed partial class StorePriceInfo : StorePriceInfoDataRow
    {
        public StorePriceInfo(DataRowBuilder builder) : base(builder) { }
    }
}
