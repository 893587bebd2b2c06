/*
 * Maps an export-account row as an entity with an Id, the company, a modification timestamp and a
 * QbExportSetId reference. Properties read and write through static EntityColumn descriptors with
 * the inherited GetColumnValue and SetColumnValue. The sealed class only forwards its
 * DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class QbExportAccountDataRow : Entity
    {
        protected QbExportAccountDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(QbExportAccount), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(QbExportAccount), "CompanyCode", typeof(long));
        /// <summary>
        /// ModifyDate is a plain DateTime column. Nothing here refreshes it when the row changes,
        /// so callers must set it.
        /// </summary>
        public static readonly EntityColumn ModifyDateEntityColumn = new EntityColumn(typeof(QbExportAccount), "ModifyDate", typeof(DateTime));
        /// <summary>
        /// QbExportSetId is a long, the same type as QbExportSet.Id. No navigation property
        /// resolves it, so callers must query QbExportSet themselves.
        /// </summary>
        public static readonly EntityColumn QbExportSetIdEntityColumn = new EntityColumn(typeof(QbExportAccount), "QbExportSetId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime ModifyDate { get => GetColumnValue<DateTime>(ModifyDateEntityColumn); set => SetColumnValue(ModifyDateEntityColumn, value); }
        public long QbExportSetId { get => GetColumnValue<long>(QbExportSetIdEntityColumn); set => SetColumnValue(QbExportSetIdEntityColumn, value); }
    }

    public sealed partial class QbExportAccount : QbExportAccountDataRow
    {
        public QbExportAccount(DataRowBuilder builder) : base(builder) { }
    }
}
