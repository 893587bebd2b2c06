/*
 * Maps a department row and provides a factory for new departments. Its flagged column is
 * DepartmentCode, not an Id. Create asks the manager to generate that code, then sets the company,
 * description and active state and adds the entity. Unlike DefectiveItem.Create it has no
 * try/catch, so any failure reaches the caller as an exception.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class DepartmentDataRow : Entity
    {
        protected DepartmentDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Department), "CompanyCode", typeof(long));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(Department), "DepartmentCode", typeof(long), true);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Department), "Description", typeof(string));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Department), "Inactive", typeof(bool));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long DepartmentCode { get => GetColumnValue<long>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
    }

    public sealed partial class Department : DepartmentDataRow
    {
        public Department(DataRowBuilder builder) : base(builder) { }

        /// <summary>A new active department of the company with the next free department code, added to the manager.</summary>
        public static Department Create(PersistenceManager manager, string description, long companyCode)
        {
            var e = manager.CreateEntity<Department>();
            // Generation targets DepartmentCodeEntityColumn, the only column in this class given
            // the extra true flag.
            manager.GenerateId(e, DepartmentCodeEntityColumn);
            e.CompanyCode = companyCode;
            e.Description = description;
            // New departments always start active.
            e.Inactive = false;
            e.AddToManager();
            return e;
        }
    }
}
