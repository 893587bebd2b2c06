/*
 * Maps a detail row that belongs to a pending transfer through TransfersPendingReceivingId, beside
 * its own Id. The abstract base declares the two column descriptors and their accessors, and the
 * sealed subclass supplies a public constructor that passes its DataRowBuilder straight to the
 * base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class PendingTransferDetailDataRow : Entity
    {
        protected PendingTransferDetailDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(PendingTransferDetail), "Id", typeof(long), true);
        /// <summary>
        /// A non-nullable long, so the property cannot report a missing parent as null.
        /// </summary>
        public static readonly EntityColumn TransfersPendingReceivingIdEntityColumn = new EntityColumn(typeof(PendingTransferDetail), "TransfersPendingReceivingId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long TransfersPendingReceivingId { get => GetColumnValue<long>(TransfersPendingReceivingIdEntityColumn); set => SetColumnValue(TransfersPendingReceivingIdEntityColumn, value); }
    }

    public sealed partial class PendingTransferDetail : PendingTransferDetailDataRow
    {
        public PendingTransferDetail(DataRowBuilder builder) : base(builder) { }
    }
}
