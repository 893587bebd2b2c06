/*
 * Maps the smallest of the export tables, holding only an Id and a CompanyCode, as an entity. Its
 * long Id has the same type as the QbExportSetId columns in the account, history and
 * inventory-group tables. Properties go through static EntityColumn descriptors.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class QbExportSetDataRow : Entity
    {
        protected QbExportSetDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(QbExportSet), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(QbExportSet), "CompanyCode", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
    }

    public sealed partial class QbExportSet : QbExportSetDataRow
    {
        public QbExportSet(DataRowBuilder builder) : base(builder) { }
    }
}
