/*
 * Exposes a mapping row with a long MappingId and ClassId and three string columns for class code,
 * class name and department code. The abstract base holds a shared static descriptor for each
 * column, and the properties get and set through them. The sealed class is the concrete type those
 * descriptors name.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewRetailOrbitClassMappingDataRow : Entity
    {
        protected viewRetailOrbitClassMappingDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// MappingId is the only column built with the trailing true argument; ClassId is declared
        /// with the shorter constructor.
        /// </summary>
        public static readonly EntityColumn MappingIdEntityColumn = new EntityColumn(typeof(viewRetailOrbitClassMapping), "MappingId", typeof(long), true);
        public static readonly EntityColumn ClassIdEntityColumn = new EntityColumn(typeof(viewRetailOrbitClassMapping), "ClassId", typeof(long));
        /// <summary>
        /// ClassCode, ClassName and DepartmentCode are string columns and can be null without a
        /// nullable marker. The two long columns cannot.
        /// </summary>
        public static readonly EntityColumn ClassCodeEntityColumn = new EntityColumn(typeof(viewRetailOrbitClassMapping), "ClassCode", typeof(string));
        public static readonly EntityColumn ClassNameEntityColumn = new EntityColumn(typeof(viewRetailOrbitClassMapping), "ClassName", typeof(string));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(viewRetailOrbitClassMapping), "DepartmentCode", typeof(string));
        /// <summary>
        /// Each getter's generic argument matches its descriptor's typeof, for example long for
        /// MappingId and string for ClassCode.
        /// </summary>
        public long MappingId { get => GetColumnValue<long>(MappingIdEntityColumn); set => SetColumnValue(MappingIdEntityColumn, value); }
        public long ClassId { get => GetColumnValue<long>(ClassIdEntityColumn); set => SetColumnValue(ClassIdEntityColumn, value); }
        public string ClassCode { get => GetColumnValue<string>(ClassCodeEntityColumn); set => SetColumnValue(ClassCodeEntityColumn, value); }
        public string ClassName { get => GetColumnValue<string>(ClassNameEntityColumn); set => SetColumnValue(ClassNameEntityColumn, value); }
        public string DepartmentCode { get => GetColumnValue<string>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
    }

    public sealed partial class viewRetailOrbitClassMapping : viewRetailOrbitClassMappingDataRow
    {
        public viewRetailOrbitClassMapping(DataRowBuilder builder) : base(builder) { }
    }
}
