/*
 * Maps an employee assigned-store view row to an inventory group id and an employee modify date.
 * Both are read and written through static EntityColumn descriptors, and neither column is built
 * with the extra true argument.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewEmployeeAssignedStoreDataRow : Entity
    {
        protected viewEmployeeAssignedStoreDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// EASInvGroupId is a non-nullable long, with the name spelled exactly as in the column
        /// string.
        /// </summary>
        public static readonly EntityColumn EASInvGroupIdEntityColumn = new EntityColumn(typeof(viewEmployeeAssignedStore), "EASInvGroupId", typeof(long));
        /// <summary>
        /// EmployeeModifyDate is a DateTime?, so a row may carry no date and callers must check
        /// HasValue.
        /// </summary>
        public static readonly EntityColumn EmployeeModifyDateEntityColumn = new EntityColumn(typeof(viewEmployeeAssignedStore), "EmployeeModifyDate", typeof(DateTime?));
        public long EASInvGroupId { get => GetColumnValue<long>(EASInvGroupIdEntityColumn); set => SetColumnValue(EASInvGroupIdEntityColumn, value); }
        public DateTime? EmployeeModifyDate { get => GetColumnValue<DateTime?>(EmployeeModifyDateEntityColumn); set => SetColumnValue(EmployeeModifyDateEntityColumn, value); }
    }

    public sealed partial class viewEmployeeAssignedStore : viewEmployeeAssignedStoreDataRow
    {
        public viewEmployeeAssignedStore(DataRowBuilder builder) : base(builder) { }
    }
}
