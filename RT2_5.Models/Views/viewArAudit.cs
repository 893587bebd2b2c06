/*
 * Maps a six-column audit view to an entity: company code, customer code and customer id as long,
 * a key-flagged Id, and two DateTime columns, CreateDate and LocalTimeStamp. The System import is
 * there for DateTime. Each property reads or writes through its static descriptor, and the sealed
 * subclass supplies the public constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewArAuditDataRow : Entity
    {
        protected viewArAuditDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewArAudit), "CompanyCode", typeof(long));
        /// <summary>
        /// CreateDate and LocalTimeStamp are separate DateTime columns, and this class neither
        /// converts between them nor relates one to the other.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewArAudit), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn CustomerCodeEntityColumn = new EntityColumn(typeof(viewArAudit), "CustomerCode", typeof(long));
        public static readonly EntityColumn CustomerIdEntityColumn = new EntityColumn(typeof(viewArAudit), "CustomerId", typeof(long));
        /// <summary>
        /// Only Id is created with the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewArAudit), "Id", typeof(long), true);
        public static readonly EntityColumn LocalTimeStampEntityColumn = new EntityColumn(typeof(viewArAudit), "LocalTimeStamp", typeof(DateTime));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        /// <summary>
        /// DateTime is a value type, so unlike a string these properties have no null value to
        /// return.
        /// </summary>
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long CustomerCode { get => GetColumnValue<long>(CustomerCodeEntityColumn); set => SetColumnValue(CustomerCodeEntityColumn, value); }
        public long CustomerId { get => GetColumnValue<long>(CustomerIdEntityColumn); set => SetColumnValue(CustomerIdEntityColumn, value); }
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public DateTime LocalTimeStamp { get => GetColumnValue<DateTime>(LocalTimeStampEntityColumn); set => SetColumnValue(LocalTimeStampEntityColumn, value); }
    }

    public sealed partial class viewArAudit : viewArAuditDataRow
    {
        public viewArAudit(DataRowBuilder builder) : base(builder) { }
    }
}
