/*
 * Typed row of four columns: company, inventory group, tender timestamp and workstation. Each
 * property reads and writes through GetColumnValue and SetColumnValue with a static descriptor
 * registered against the sealed viewXOutWorkOrderDeposits, so the values live in the Entity base.
 * No column is created with the trailing true argument.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewXOutWorkOrderDepositsDataRow : Entity
    {
        protected viewXOutWorkOrderDepositsDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewXOutWorkOrderDeposits), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewXOutWorkOrderDeposits), "InvGroupId", typeof(long));
        /// <summary>
        /// TenderTimeStamp is a non-nullable DateTime, so the property always yields a date value.
        /// </summary>
        public static readonly EntityColumn TenderTimeStampEntityColumn = new EntityColumn(typeof(viewXOutWorkOrderDeposits), "TenderTimeStamp", typeof(DateTime));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewXOutWorkOrderDeposits), "WorkstationId", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public DateTime TenderTimeStamp { get => GetColumnValue<DateTime>(TenderTimeStampEntityColumn); set => SetColumnValue(TenderTimeStampEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class viewXOutWorkOrderDeposits : viewXOutWorkOrderDepositsDataRow
    {
        public viewXOutWorkOrderDeposits(DataRowBuilder builder) : base(builder) { }
    }
}
