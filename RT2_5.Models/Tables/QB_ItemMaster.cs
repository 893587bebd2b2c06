/*
 * Maps a per-company item row with the columns CompanyCode, ItemId and ItemType as an entity. Each
 * property reads and writes through its static EntityColumn descriptor with the inherited
 * GetColumnValue and SetColumnValue. Unlike the Id-keyed tables beside it, this table creates no
 * column with the trailing true argument.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class QB_ItemMasterDataRow : Entity
    {
        protected QB_ItemMasterDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(QB_ItemMaster), "CompanyCode", typeof(long));
        public static readonly EntityColumn ItemIdEntityColumn = new EntityColumn(typeof(QB_ItemMaster), "ItemId", typeof(long));
        public static readonly EntityColumn ItemTypeEntityColumn = new EntityColumn(typeof(QB_ItemMaster), "ItemType", typeof(string));
        /// <summary>
        /// The generic type in each getter must match the type given to its descriptor, long here
        /// and string for ItemType, so change both together.
        /// </summary>
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long ItemId { get => GetColumnValue<long>(ItemIdEntityColumn); set => SetColumnValue(ItemIdEntityColumn, value); }
        public string ItemType { get => GetColumnValue<string>(ItemTypeEntityColumn); set => SetColumnValue(ItemTypeEntityColumn, value); }
    }

    public sealed partial class QB_ItemMaster : QB_ItemMasterDataRow
    {
        public QB_ItemMaster(DataRowBuilder builder) : base(builder) { }
    }
}
