/*
 * Maps an export inventory-group row as an entity with an Id, the company, an Inactive flag and
 * the owning QbExportSetId. Each property reads and writes through its static EntityColumn
 * descriptor with the inherited GetColumnValue and SetColumnValue.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class QbExportInvGroupDataRow : Entity
    {
        protected QbExportInvGroupDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(QbExportInvGroup), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(QbExportInvGroup), "CompanyCode", typeof(long));
        /// <summary>
        /// Inactive is negative in sense: false means in use. QB_VendorMaster.Active works the
        /// other way round, so true there and false here both describe a live row.
        /// </summary>
        public static readonly EntityColumn InactiveEntityColumn = new EntityColumn(typeof(QbExportInvGroup), "Inactive", typeof(bool));
        /// <summary>
        /// The set reference is a non-nullable long, so every row holds some set number, and no
        /// lookup property resolves it here.
        /// </summary>
        public static readonly EntityColumn QbExportSetIdEntityColumn = new EntityColumn(typeof(QbExportInvGroup), "QbExportSetId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool Inactive { get => GetColumnValue<bool>(InactiveEntityColumn); set => SetColumnValue(InactiveEntityColumn, value); }
        public long QbExportSetId { get => GetColumnValue<long>(QbExportSetIdEntityColumn); set => SetColumnValue(QbExportSetIdEntityColumn, value); }
    }

    public sealed partial class QbExportInvGroup : QbExportInvGroupDataRow
    {
        public QbExportInvGroup(DataRowBuilder builder) : base(builder) { }
    }
}
