/*
 * Maps an employee username view row to a company code, an employee id and a user name. Each is
 * read and written through its static EntityColumn, and instances come only from a DataRowBuilder.
 */
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewEmployeeUsernameDataRow : Entity
    {
        protected viewEmployeeUsernameDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewEmployeeUsername), "CompanyCode", typeof(long));
        /// <summary>
        /// EmployeeId is the only one of the three columns built with the extra true argument.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(viewEmployeeUsername), "EmployeeId", typeof(long), true);
        /// <summary>
        /// UserName is a plain string column; this class does no trimming, case folding or other
        /// checks on it.
        /// </summary>
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(viewEmployeeUsername), "UserName", typeof(string));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public string UserName { get => GetColumnValue<string>(UserNameEntityColumn); set => SetColumnValue(UserNameEntityColumn, value); }
    }

    public sealed partial class viewEmployeeUsername : viewEmployeeUsernameDataRow
    {
        public viewEmployeeUsername(DataRowBuilder builder) : base(builder) { }
    }
}
