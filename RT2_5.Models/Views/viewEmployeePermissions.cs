/*
 * Maps an employee permissions view row that exposes only an employee id, read and written through
 * one static EntityColumn that is not given the extra true argument.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewEmployeePermissionsDataRow : Entity
    {
        protected viewEmployeePermissionsDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// The single column in this type, a non-nullable long.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewEmployeePermissions), "EmployeeId", typeof(long));
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
    }

    public sealed partial class viewEmployeePermissions : viewEmployeePermissionsDataRow
    {
        public viewEmployeePermissions(DataRowBuilder builder) : base(builder) { }
    }
}
