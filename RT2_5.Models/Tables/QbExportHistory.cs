/*
 * Maps an export-history row with an Id, the company and the QbExportSetId it belongs to as an
 * entity. All three properties read and write through static EntityColumn descriptors with the
 * inherited accessors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class QbExportHistoryDataRow : Entity
    {
        protected QbExportHistoryDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(QbExportHistory), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(QbExportHistory), "CompanyCode", typeof(long));
        /// <summary>
        /// This long has the same type as QbExportSet.Id, and nothing in the class looks up that
        /// set.
        /// </summary>
        public static readonly EntityColumn QbExportSetIdEntityColumn = new EntityColumn(typeof(QbExportHistory), "QbExportSetId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long QbExportSetId { get => GetColumnValue<long>(QbExportSetIdEntityColumn); set => SetColumnValue(QbExportSetIdEntityColumn, value); }
    }

    public sealed partial class QbExportHistory : QbExportHistoryDataRow
    {
        public QbExportHistory(DataRowBuilder builder) : base(builder) { }
    }
}
