/*
 * Maps a class-code row as an entity, with ClassCode and ClassName text columns, a ModifyDate, and
 * an Id whose descriptor carries the extra true argument. Each property is a thin typed wrapper
 * over the Entity base's column storage.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class RetailOrbitClassDataRow : Entity
    {
        protected RetailOrbitClassDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(RetailOrbitClass), "Id", typeof(long), true);
        /// <summary>
        /// None of the setters in this class touch ModifyDate, so it holds whatever is assigned to
        /// it directly.
        /// </summary>
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(RetailOrbitClass), "ModifyDate", typeof(DateTime));
        public static readonly EntityColumn ClassCodeEntityColumn = new EntityColumn(typeof(RetailOrbitClass), "ClassCode", typeof(string));
        public static readonly EntityColumn ClassNameEntityColumn = new EntityColumn(typeof(RetailOrbitClass), "ClassName", typeof(string));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        /// <summary>
        /// ClassCode and ClassName are separate strings, and no format or uniqueness is checked
        /// here.
        /// </summary>
        public string ClassCode { get => GetColumnValue<string>(ClassCodeEntityColumn); set => SetColumnValue(ClassCodeEntityColumn, value); }
        public string ClassName { get => GetColumnValue<string>(ClassNameEntityColumn); set => SetColumnValue(ClassNameEntityColumn, value); }
    }

    public sealed partial class RetailOrbitClass : RetailOrbitClassDataRow
    {
        public RetailOrbitClass(DataRowBuilder builder) : base(builder) { }
    }
}
