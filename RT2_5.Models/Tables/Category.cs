/*
 * Represents one category row that ties a CategoryCode to a Description, a DepartmentCode and an
 * Inactive flag, alongside a CompanyCode. Properties read and write through the inherited column
 * accessors using the static descriptors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class CategoryDataRow : Entity
    {
        protected CategoryDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Category), "CompanyCode", typeof(long));
        /// <summary>
        /// Here CategoryCode, not CompanyCode, is built with the trailing true flag, unlike the
        /// tables whose flagged column is Id.
        /// </summary>
        public static readonly EntityColumn CategoryCodeEntityColumn = new EntityColumn(typeof(Category), "CategoryCode", typeof(long), true);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Category), "Description", typeof(string));
        public static readonly EntityColumn DepartmentCodeEntityColumn = new EntityColumn(typeof(Category), "DepartmentCode", typeof(long));
        /// <summary>
        /// Inactive is only a stored flag. Nothing here filters inactive rows out, so callers who
        /// want only active rows must test it themselves.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(Category), "Inactive", typeof(bool));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long CategoryCode { get => GetColumnValue<long>(CategoryCodeEntityColumn); set => SetColumnValue(CategoryCodeEntityColumn, value); }
        public string Description { get => GetColumnValue<string>(DescriptionEntityColumn); set => SetColumnValue(DescriptionEntityColumn, value); }
        /// <summary>
        /// DepartmentCode is a plain long linked by value only. The class offers no lookup of a
        /// related entity for it.
        /// </summary>
        public long DepartmentCode { get => GetColumnValue<long>(DepartmentCodeEntityColumn); set => SetColumnValue(DepartmentCodeEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
    }

    public sealed partial class Category : CategoryDataRow
    {
        public Category(DataRowBuilder builder) : base(builder) { }
    }
}
