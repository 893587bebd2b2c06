/*
 * Maps one row of the Employee table, with login and name fields, to typed properties. Each static
 * EntityColumn names a column and its CLR type, and each property reads or writes that column
 * through the Entity base's GetColumnValue and SetColumnValue. The abstract DataRow class holds
 * the mapping, and the sealed Employee class is what the persistence layer creates from a
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class EmployeeDataRow : Entity
    {
        protected EmployeeDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Unlike most tables in this set, the column built with the extra true argument is named
        /// EmployeeId rather than Id.
        /// </summary>
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(Employee), "EmployeeId", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Employee), "CompanyCode", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Employee), "Inactive", typeof(bool));
        public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(Employee), "UserName", typeof(string));
        /// <summary>
        /// Password is a plain string column. The property stores and returns the value unchanged
        /// and does no hashing or checking of its own.
        /// </summary>
        public static readonly EntityColumn PasswordEntityColumn = new EntityColumn(typeof(Employee), "Password", typeof(string));
        public static readonly EntityColumn FirstNameEntityColumn = new EntityColumn(typeof(Employee), "FirstName", typeof(string));
        public static readonly EntityColumn LastNameEntityColumn = new EntityColumn(typeof(Employee), "LastName", typeof(string));
        /// <summary>
        /// CreatedBy is a non-nullable long, so it always reads back as a number. Nothing in this
        /// row ties it to another Employee.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Employee), "CreatedBy", typeof(long));
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// Inactive is only a stored flag; nothing in this class excludes inactive employees.
        /// </summary>
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public string UserName { get => GetColumnValue<string>(UserNameEntityColumn); set => SetColumnValue(UserNameEntityColumn, value); }
        public string Password { get => GetColumnValue<string>(PasswordEntityColumn); set => SetColumnValue(PasswordEntityColumn, value); }
        public string FirstName { get => GetColumnValue<string>(FirstNameEntityColumn); set => SetColumnValue(FirstNameEntityColumn, value); }
        public string LastName { get => GetColumnValue<string>(LastNameEntityColumn); set => SetColumnValue(LastNameEntityColumn, value); }
        public long CreatedBy { get => GetColumnValue<long>(CreatedByEntityColumn); set => SetColumnValue(CreatedByEntityColumn, value); }
    }

    public sealed partial class Employee : EmployeeDataRow
    {
        public Employee(DataRowBuilder builder) : base(builder) { }
    }
}
