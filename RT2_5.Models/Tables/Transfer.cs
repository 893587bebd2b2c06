/*
 * Stores one transfer as a typed entity, with its lock state, and lists its detail rows. Nine
 * columns each have a static EntityColumn descriptor and a property over GetColumnValue and
 * SetColumnValue. On each get, the sealed subclass's TransferDetails builds an RdbQuery that tests
 * TransferDetail.TransferId against this row's Id and passes it to PersistenceManager.GetEntities.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

namespace RT2_5.Models
{
    public abstract partial class TransferDataRow : Entity
    {
        protected TransferDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Transfer), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(Transfer), "CompanyCode", typeof(long));
        /// <summary>
        /// IsLocked is a non-nullable bool, while LockedBy, LockedByWorkstationId and
        /// LockedTimestamp are nullable. Each setter writes only its own column, so locking or
        /// unlocking a row means setting these fields together, since none follows from another.
        /// </summary>
        public static readonly EntityColumn IsLockedEntityColumn = new EntityColumn(typeof(Transfer), "IsLocked", typeof(bool));
        public static readonly EntityColumn LockedByEntityColumn = new EntityColumn(typeof(Transfer), "LockedBy", typeof(long?));
        public static readonly EntityColumn LockedByWorkstationIdEntityColumn = new EntityColumn(typeof(Transfer), "LockedByWorkstationId", typeof(long?));
        /// <summary>
        /// LockedReason is free text with no link to the IsLocked flag.
        /// </summary>
        public static readonly EntityColumn LockedReasonEntityColumn = new EntityColumn(typeof(Transfer), "LockedReason", typeof(string));
        public static readonly EntityColumn LockedTimestampEntityColumn = new EntityColumn(typeof(Transfer), "LockedTimestamp", typeof(DateTime?));
        /// <summary>
        /// Status is a plain string; this class enforces no set of allowed values or transitions.
        /// </summary>
        public static readonly EntityColumn StatusEntityColumn = new EntityColumn(typeof(Transfer), "Status", typeof(string));
        public static readonly EntityColumn TransferNumberEntityColumn = new EntityColumn(typeof(Transfer), "TransferNumber", typeof(string));
        /// <summary>
        /// Unlike TransactionShippingDetail, whose lookup keys on TransactionId, TransferDetails
        /// keys on this Id. A transfer with Id 7 lists the TransferDetail rows whose TransferId is
        /// 7.
        /// </summary>
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool IsLocked { get => GetColumnValue<bool>(IsLockedEntityColumn); set => SetColumnValue(IsLockedEntityColumn, value); }
        public long? LockedBy { get => GetColumnValue<long?>(LockedByEntityColumn); set => SetColumnValue(LockedByEntityColumn, value); }
        public long? LockedByWorkstationId { get => GetColumnValue<long?>(LockedByWorkstationIdEntityColumn); set => SetColumnValue(LockedByWorkstationIdEntityColumn, value); }
        public string LockedReason { get => GetColumnValue<string>(LockedReasonEntityColumn); set => SetColumnValue(LockedReasonEntityColumn, value); }
        public DateTime? LockedTimestamp { get => GetColumnValue<DateTime?>(LockedTimestampEntityColumn); set => SetColumnValue(LockedTimestampEntityColumn, value); }
        public string Status { get => GetColumnValue<string>(StatusEntityColumn); set => SetColumnValue(StatusEntityColumn, value); }
        public string TransferNumber { get => GetColumnValue<string>(TransferNumberEntityColumn); set => SetColumnValue(TransferNumberEntityColumn, value); }
    }

    public sealed partial class Transfer : TransferDataRow
    {
        public Transfer(DataRowBuilder builder) : base(builder) { }

        /// <summary>The TransferDetail rows whose TransferId is this row's Id.</summary>
        public EntityList<TransferDetail> TransferDetails => PersistenceManager.GetEntities<TransferDetail>(new RdbQuery(typeof(TransferDetail), TransferDetailDataRow.TransferIdEntityColumn, EntityQueryOp.EQ, Id));
    }
}
