/*
 * Maps a row with an Id and a Name, read and written through the inherited column accessors keyed
 * by static descriptors. The sealed ColorTemplate class only forwards the builder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ColorTemplateDataRow : Entity
    {
        protected ColorTemplateDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Has the same shape as Color but separate descriptors that point at ColorTemplate, so no
        /// column definition is shared between the two types.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(ColorTemplate), "Id", typeof(long), true);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ColorTemplate), "Name", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
    }

    public sealed partial class ColorTemplate : ColorTemplateDataRow
    {
        public ColorTemplate(DataRowBuilder builder) : base(builder) { }
    }
}
