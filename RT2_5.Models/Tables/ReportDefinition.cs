/*
 * Maps a report definition row as an entity: static descriptors name each column with its CLR
 * type, and the typed properties read and write the row through them. Unlike most of the tables
 * here, no descriptor in this file passes the extra true argument and there is no Id column, so
 * ReportId is declared like any other long column.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class ReportDefinitionDataRow : Entity
    {
        protected ReportDefinitionDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(ReportDefinition), "CompanyCode", typeof(long));
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(ReportDefinition), "Inactive", typeof(bool));
        /// <summary>
        /// IsCustomReport and Inactive are independent flags, and the accessors enforce no rule
        /// between them.
        /// </summary>
        public static readonly EntityColumn IsCustomReportEntityColumn = new EntityColumn(typeof(ReportDefinition), "IsCustomReport", typeof(bool));
        public static readonly EntityColumn ReportIdEntityColumn = new EntityColumn(typeof(ReportDefinition), "ReportId", typeof(long));
        public static readonly EntityColumn ReportNameEntityColumn = new EntityColumn(typeof(ReportDefinition), "ReportName", typeof(string));
        /// <summary>
        /// ReportType is a bare int, and the codes it may hold are not defined in this class.
        /// </summary>
        public static readonly EntityColumn ReportTypeEntityColumn = new EntityColumn(typeof(ReportDefinition), "ReportType", typeof(int));
        /// <summary>
        /// The layout is kept in one string column, so the whole layout is read or replaced as a
        /// single value.
        /// </summary>
        public static readonly EntityColumn ReportLayoutEntityColumn = new EntityColumn(typeof(ReportDefinition), "ReportLayout", typeof(string));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public bool IsCustomReport { get => GetColumnValue<bool>(IsCustomReportEntityColumn); set => SetColumnValue(IsCustomReportEntityColumn, value); }
        public long ReportId { get => GetColumnValue<long>(ReportIdEntityColumn); set => SetColumnValue(ReportIdEntityColumn, value); }
        public string ReportName { get => GetColumnValue<string>(ReportNameEntityColumn); set => SetColumnValue(ReportNameEntityColumn, value); }
        public int ReportType { get => GetColumnValue<int>(ReportTypeEntityColumn); set => SetColumnValue(ReportTypeEntityColumn, value); }
        public string ReportLayout { get => GetColumnValue<string>(ReportLayoutEntityColumn); set => SetColumnValue(ReportLayoutEntityColumn, value); }
    }

    public sealed partial class ReportDefinition : ReportDefinitionDataRow
    {
        public ReportDefinition(DataRowBuilder builder) : base(builder) { }
    }
}
