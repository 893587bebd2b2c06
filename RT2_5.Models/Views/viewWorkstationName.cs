/*
 * Typed row of five columns: workstation id, company code, inventory group id, an inactive flag
 * and a name. Each property reads and writes its value through GetColumnValue and SetColumnValue
 * with the matching static descriptor, so the data lives in the Entity base. The abstract class
 * declares everything, and the sealed viewWorkstationName is the type each descriptor names.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewWorkstationNameDataRow : Entity
    {
        protected viewWorkstationNameDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// WorkstationId is the only column built with the trailing true argument.
        /// </summary>
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewWorkstationName), "WorkstationId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewWorkstationName), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewWorkstationName), "InvGroupId", typeof(long));
        /// <summary>
        /// The flag is typed bool?, so the column has three states.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewWorkstationName), "Inactive", typeof(bool?));
        public static readonly EntityColumn WorkstationNameEntityColumn = new EntityColumn(typeof(viewWorkstationName), "WorkstationName", typeof(string));
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        /// <summary>
        /// Null is distinct from false: a test such as Inactive == true treats null the same as
        /// false, while Inactive == false does not match null.
        /// </summary>
        public bool? Inactive { get => GetColumnValue<bool?>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        /// <summary>
        /// A string column, so callers may receive null.
        /// </summary>
        public string WorkstationName { get => GetColumnValue<string>(WorkstationNameEntityColumn); set => SetColumnValue(WorkstationNameEntityColumn, value); }
    }

    public sealed partial class viewWorkstationName : viewWorkstationNameDataRow
    {
        public viewWorkstationName(DataRowBuilder builder) : base(builder) { }
    }
}
