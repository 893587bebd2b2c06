/*
 * Maps a department transaction view row to a company code, a department name and an end date.
 * Each typed property goes through a static EntityColumn, and none of the three columns is built
 * with the extra true argument.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewDepartmentTransactionDataRow : Entity
    {
        protected viewDepartmentTransactionDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Department is held as a string name, unlike the DepartmentCode long in the department
        /// product-count view.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewDepartmentTransaction), "CompanyCode", typeof(long));
        public static readonly EntityColumn DepartmentEntityColumn = new EntityColumn(typeof(viewDepartmentTransaction), "Department", typeof(string));
        /// <summary>
        /// EndDate is a non-nullable DateTime here, matching the daily-stats view rather than the
        /// string EndDate of the by-department dashboard.
        /// </summary>
        public static readonly EntityColumn EndDateEntityColumn = new EntityColumn(typeof(viewDepartmentTransaction), "EndDate", typeof(DateTime));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public string Department { get => GetColumnValue<string>(DepartmentEntityColumn); set => SetColumnValue(DepartmentEntityColumn, value); }
        public DateTime EndDate { get => GetColumnValue<DateTime>(EndDateEntityColumn); set => SetColumnValue(EndDateEntityColumn, value); }
    }

    public sealed partial class viewDepartmentTransaction : viewDepartmentTransactionDataRow
    {
        public viewDepartmentTransaction(DataRowBuilder builder) : base(builder) { }
    }
}
