/*
 * Maps a row with an Id and a Name, read and written through the inherited column accessors keyed
 * by static descriptors. The sealed Color class only forwards the builder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ColorDataRow : Entity
    {
        protected ColorDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id carries the trailing true flag. There is no CompanyCode column, so rows are not
        /// divided by company.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Color), "Id", typeof(long), true);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Color), "Name", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
    }

    public sealed partial class Color : ColorDataRow
    {
        public Color(DataRowBuilder builder) : base(builder) { }
    }
}
