/*
 * Maps a TransfersPendingReceiving row onto an entity holding an Id, a CompanyCode, a
 * SourceInvGroupId, a DestinationInvGroupId and a POId, all as long values. The abstract base owns
 * the static column descriptors and the typed accessors over them, and the sealed subclass only
 * forwards its DataRowBuilder.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class TransfersPendingReceivingDataRow : Entity
    {
        protected TransfersPendingReceivingDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(TransfersPendingReceiving), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(TransfersPendingReceiving), "CompanyCode", typeof(long));
        /// <summary>
        /// The source and destination group ids are independent columns that are read and written
        /// separately, and nothing here compares them.
        /// </summary>
        public static readonly EntityColumn DestinationInvGroupIdEntityColumn = new EntityColumn(typeof(TransfersPendingReceiving), "DestinationInvGroupId", typeof(long));
        public static readonly EntityColumn POIdEntityColumn = new EntityColumn(typeof(TransfersPendingReceiving), "POId", typeof(long));
        public static readonly EntityColumn SourceInvGroupIdEntityColumn = new EntityColumn(typeof(TransfersPendingReceiving), "SourceInvGroupId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long DestinationInvGroupId { get => GetColumnValue<long>(DestinationInvGroupIdEntityColumn); set => SetColumnValue(DestinationInvGroupIdEntityColumn, value); }
        /// <summary>
        /// POId is typed long, which cannot hold null, so this property gives no way to tell an
        /// unset id apart from a stored number.
        /// </summary>
        public long POId { get => GetColumnValue<long>(POIdEntityColumn); set => SetColumnValue(POIdEntityColumn, value); }
        public long SourceInvGroupId { get => GetColumnValue<long>(SourceInvGroupIdEntityColumn); set => SetColumnValue(SourceInvGroupIdEntityColumn, value); }
    }

    public sealed partial class TransfersPendingReceiving : TransfersPendingReceivingDataRow
    {
        public TransfersPendingReceiving(DataRowBuilder builder) : base(builder) { }
    }
}
