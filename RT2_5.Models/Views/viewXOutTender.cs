using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class viewXOutTenderDataRow : Entity
    {
        protected viewXOutTenderDataRow(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Typed row of six columns: company, inventory group, a tender timestamp, a transaction
        /// status, an optional deposit id and a workstation. Each property goes through
        /// GetColumnValue or SetColumnValue with its static descriptor, so the value is stored in
        /// the Entity base. None of the columns is built with the trailing true argument. The
        /// abstract class declares the columns, and the sealed viewXOutTender is the type they are
        /// registered against.
        /// </summary>
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(viewXOutTender), "CompanyCode", typeof(long));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(viewXOutTender), "InvGroupId", typeof(long));
        public static readonly EntityColumn TenderTimeStampEntityColumn = new EntityColumn(typeof(viewXOutTender), "TenderTimeStamp", typeof(DateTime));
        /// <summary>
        /// A string column, so the status may come back null.
        /// </summary>
        public static readonly EntityColumn TransactionStatusEntityColumn = new EntityColumn(typeof(viewXOutTender), "TransactionStatus", typeof(string));
        /// <summary>
        /// The deposit id is typed long?, so a row can carry no deposit id.
        /// </summary>
        public static readonly EntityColumn WorkOrderDepositIdEntityColumn = new EntityColumn(typeof(viewXOutTender), "WorkOrderDepositId", typeof(long?));
        public static readonly EntityColumn WorkstationIdEntityColumn = new EntityColumn(typeof(viewXOutTender), "WorkstationId", typeof(long));
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public DateTime TenderTimeStamp { get => GetColumnValue<DateTime>(TenderTimeStampEntityColumn); set => SetColumnValue(TenderTimeStampEntityColumn, value); }
        public string TransactionStatus { get => GetColumnValue<string>(TransactionStatusEntityColumn); set => SetColumnValue(TransactionStatusEntityColumn, value); }
        /// <summary>
        /// Check HasValue before using .Value, because .Value throws InvalidOperationException when
        /// the column holds null.
        /// </summary>
        public long? WorkOrderDepositId { get => GetColumnValue<long?>(WorkOrderDepositIdEntityColumn); set => SetColumnValue(WorkOrderDepositIdEntityColumn, value); }
        public long WorkstationId { get => GetColumnValue<long>(WorkstationIdEntityColumn); set => SetColumnValue(WorkstationIdEntityColumn, value); }
    }

    public sealed partial class viewXOutTender : viewXOutTenderDataRow
    {
        public viewXOutTender(DataRowBuilder builder) : base(builder) { }
    }
}
