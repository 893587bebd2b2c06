/*
 * Maps a row with an Id, an Abbreviation, a Name and a ShippingIsTaxable flag onto the
 * United_State entity. Static column descriptors and typed accessors sit in the abstract base, and
 * the sealed subclass only forwards its DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class United_StateDataRow : Entity
    {
        protected United_StateDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(United_State), "Id", typeof(long), true);
        public static readonly EntityColumn AbbreviationEntityColumn = new EntityColumn(typeof(United_State), "Abbreviation", typeof(string));
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(United_State), "Name", typeof(string));
        /// <summary>
        /// The flag is typed bool, so the accessor offers no third value for an unknown setting.
        /// </summary>
        public static readonly EntityColumn ShippingIsTaxableEntityColumn = new EntityColumn(typeof(United_State), "ShippingIsTaxable", typeof(bool));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        /// <summary>
        /// Abbreviation and Name are plain strings, and this class enforces no length or case rule
        /// on either.
        /// </summary>
        public string Abbreviation { get => GetColumnValue<string>(AbbreviationEntityColumn); set => SetColumnValue(AbbreviationEntityColumn, value); }
        public string Name { get => GetColumnValue<string>(NameEntityColumn); set => SetColumnValue(NameEntityColumn, value); }
        public bool ShippingIsTaxable { get => GetColumnValue<bool>(ShippingIsTaxableEntityColumn); set => SetColumnValue(ShippingIsTaxableEntityColumn, value); }
    }

    public sealed partial class United_State : United_StateDataRow
    {
        public United_State(DataRowBuilder builder) : base(builder) { }
    }
}
