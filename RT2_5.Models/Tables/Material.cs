/*
 * Maps a row of Material values, an Id plus a text Material column, and adds no factory.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class MaterialDataRow : Entity
    {
        protected MaterialDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The type is written as global::RT2_5.Models.Material because inside this class the
        /// simple name Material would find the Material property declared below instead of the
        /// type.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.Material), "Id", typeof(long), true);
        public static readonly EntityColumn MaterialEntityColumn = new EntityColumn(typeof(global::RT2_5.Models.Material), "Material", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public string Material { get => GetColumnValue<string>(MaterialEntityColumn); set => SetColumnValue(MaterialEntityColumn, value); }
    }

    public sealed partial class Material : MaterialDataRow
    {
        public Material(DataRowBuilder builder) : base(builder) { }
    }
}
