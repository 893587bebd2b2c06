/*
 * Maps a brand row with a long Id and a string DisplayName, each stored in the data row and
 * accessed through a static EntityColumn descriptor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class BrandDataRow : Entity
    {
        protected BrandDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Brand), "Id", typeof(long), true);
        public static readonly EntityColumn DisplayNameEntityColumn = new EntityColumn(typeof(Brand), "DisplayName", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string DisplayName { get => GetColumnValue<string>(DisplayNameEntityColumn); set => SetColumnValue(DisplayNameEntityColumn, value); }
    }

    public sealed partial class Brand : BrandDataRow
    {
        /// <summary>
        /// The sealed Brand adds only this public constructor, which passes the DataRowBuilder to
        /// its abstract base.
        /// </summary>
        public Brand(DataRowBuilder builder) : base(builder) { }
    }
}
