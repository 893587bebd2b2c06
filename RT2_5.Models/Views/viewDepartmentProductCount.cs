/*
 * Maps a department product-count view row to a department code and an inactive flag, each through
 * its own static EntityColumn.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewDepartmentProductCountDataRow : Entity
    {
        protected viewDepartmentProductCountDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// DepartmentCode is built with the extra true argument; Inactive is not.
        /// </summary>
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(viewDepartmentProductCount), "DepartmentCode", typeof(long), true);
        /// <summary>
        /// Inactive is a non-nullable bool, so the property yields only true or false.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(viewDepartmentProductCount), "Inactive", typeof(bool));
        public long DepartmentCode { get => GetColumnValue<long>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
    }

    public sealed partial class viewDepartmentProductCount : viewDepartmentProductCountDataRow
    {
        public viewDepartmentProductCount(DataRowBuilder builder) : base(builder) { }
    }
}
