/*
 * Types a price-change audit row carrying an id, a company code, a creation date and an inventory
 * group. Each column is defined by one static EntityColumn shared across instances. Each property
 * routes its get and set through that descriptor with a matching type. The sealed subclass only
 * adds the public constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewPriceChangeAuditDataRow : Entity
    {
        protected viewPriceChangeAuditDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the column given the extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(viewPriceChangeAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewPriceChangeAudit), "CompanyCode", typeof(long));
        /// <summary>
        /// CreateDate is non-nullable DateTime on both the descriptor and the property.
        /// </summary>
        public static readonly EntityColumn CreateDateEntityColumn = new EntityColumn(typeof(viewPriceChangeAudit), "CreateDate", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewPriceChangeAudit), "InvGroupId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime CreateDate { get => GetColumnValue<DateTime>(CreateDateEntityColumn); set => SetColumnValue(CreateDateEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
    }

    public sealed partial class viewPriceChangeAudit : viewPriceChangeAuditDataRow
    {
        public viewPriceChangeAudit(DataRowBuilder builder) : base(builder) { }
    }
}
