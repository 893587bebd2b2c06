/*
 * Maps one cash drawer audit row to typed properties. A static EntityColumn descriptor names each
 * column and its CLR type, and each property reads or writes its value by passing that descriptor
 * to the inherited GetColumnValue or SetColumnValue. The sealed class adds only the builder
 * constructor.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class CashDrawerAuditDataRow : Entity
    {
        protected CashDrawerAuditDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Id is the only descriptor built with the trailing true flag. Every descriptor is keyed
        /// to the sealed CashDrawerAudit type, not to this abstract base.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(CashDrawerAudit), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(CashDrawerAudit), "CompanyCode", typeof(long));
        public static readonly EntityColumn TimeStampEntityColumn = new EntityColumn(typeof(CashDrawerAudit), "TimeStamp", typeof(DateTime));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(CashDrawerAudit), "WorkstationId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public DateTime TimeStamp { get => GetColumnValue<DateTime>(TimeStampEntityColumn); set => SetColumnValue(TimeStampEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class CashDrawerAudit : CashDrawerAuditDataRow
    {
        /// <summary>
        /// Adds no logic of its own and hands the builder unchanged to the base, so every column
        /// property comes from the abstract base.
        /// </summary>
        public CashDrawerAudit(DataRowBuilder builder) : base(builder) { }
    }
}
