/*
 * Maps a four-column view onto typed properties: CompanyCode, CreateDate, CustomerId and
 * InvGroupId. Each is read and written through the inherited column accessors with a static
 * EntityColumn descriptor. Here CustomerId is a long, whereas viewSmsTextAudit types a column of
 * the same name as string.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewStoreCreditAuditDataRow : Entity
    {
        protected viewStoreCreditAuditDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// No descriptor here passes the fourth true argument, and unlike the other audit classes
        /// in this document this one has no Id column.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewStoreCreditAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewStoreCreditAudit), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(viewStoreCreditAudit), "CustomerId", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewStoreCreditAudit), "InvGroupId", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long CustomerId { get => GetColumnValue<long>(CustomerIdEntityColumn); set => SetColumnValue(CustomerIdEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class viewStoreCreditAudit : viewStoreCreditAuditDataRow
    {
        /// <summary>
        /// The public constructor takes only a DataRowBuilder and hands it to the protected base,
        /// so rows are created by the table machinery rather than by callers.
        /// </summary>
        public viewStoreCreditAudit(DataRowBuilder builder) : base(builder) { }
    }
}
