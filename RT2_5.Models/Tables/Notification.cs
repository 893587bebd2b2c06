/*
 * Holds a message as a row managed by an IdeaBlade PersistenceManager, with sender, receiver, text
 * and state columns. The abstract data-row class declares one static descriptor per column, each
 * with a property over it. The sealed class adds Create, which fills only the sender fields and
 * adds the entity to the manager. Receivers, title, body, priority and flags are left to be set on
 * the returned entity, and any failure during creation is logged and rethrown.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;

namespace RT2_5.Models
{
    public abstract partial class NotificationDataRow : Entity
    {
        protected NotificationDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(Notification), "Id", typeof(long), true);
        public static readonly EntityColumn ReceivingInvGroupIdEntityColumn = new EntityColumn(typeof(Notification), "ReceivingInvGroupId", typeof(long));
        public static readonly EntityColumn ReceivingUserIdEntityColumn = new EntityColumn(typeof(Notification), "ReceivingUserId", typeof(long));
        public static readonly EntityColumn ReceivingWorkstationIdEntityColumn = new EntityColumn(typeof(Notification), "ReceivingWorkstationId", typeof(long));
        public static readonly EntityColumn SenderIdEntityColumn = new EntityColumn(typeof(Notification), "SenderId", typeof(long));
        public static readonly EntityColumn SendingInvGroupIdEntityColumn = new EntityColumn(typeof(Notification), "SendingInvGroupId", typeof(long));
        public static readonly EntityColumn SendingWorkstationIdEntityColumn = new EntityColumn(typeof(Notification), "SendingWorkstationId", typeof(long));
        /// <summary>
        /// The three ForSpecific flags sit beside the matching Receiving ids; Create sets neither,
        /// so both keep the new entity's values until a caller sets them.
        /// </summary>
        public static readonly EntityColumn ForSpecificStoreEntityColumn = new EntityColumn(typeof(Notification), "ForSpecificStore", typeof(bool));
        public static readonly EntityColumn ForSpecificUserEntityColumn = new EntityColumn(typeof(Notification), "ForSpecificUser", typeof(bool));
        public static readonly EntityColumn ForSpecificWorkstationEntityColumn = new EntityColumn(typeof(Notification), "ForSpecificWorkstation", typeof(bool));
        public static readonly EntityColumn HasBeenReadEntityColumn = new EntityColumn(typeof(Notification), "HasBeenRead", typeof(bool));
        public static readonly EntityColumn MarkedForDeletionEntityColumn = new EntityColumn(typeof(Notification), "MarkedForDeletion", typeof(bool));
        public static readonly EntityColumn NotificationBodyEntityColumn = new EntityColumn(typeof(Notification), "NotificationBody", typeof(string));
        public static readonly EntityColumn NotificationTitleEntityColumn = new EntityColumn(typeof(Notification), "NotificationTitle", typeof(string));
        public static readonly EntityColumn PriorityEntityColumn = new EntityColumn(typeof(Notification), "Priority", typeof(int));
        /// <summary>
        /// ReceivingId and TransferId are the only nullable columns in this table.
        /// </summary>
        public static readonly EntityColumn ReceivingIdEntityColumn = new EntityColumn(typeof(Notification), "ReceivingId", typeof(long?));
        public static readonly EntityColumn TransferIdEntityColumn = new EntityColumn(typeof(Notification), "TransferId", typeof(long?));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long ReceivingInvGroupId { get => GetColumnValue<long>(ReceivingInvGroupIdEntityColumn); set => SetColumnValue(ReceivingInvGroupIdEntityColumn, value); }
        public long ReceivingUserId { get => GetColumnValue<long>(ReceivingUserIdEntityColumn); set => SetColumnValue(ReceivingUserIdEntityColumn, value); }
        public long ReceivingWorkstationId { get => GetColumnValue<long>(ReceivingWorkstationIdEntityColumn); set => SetColumnValue(ReceivingWorkstationIdEntityColumn, value); }
        public long SenderId { get => GetColumnValue<long>(SenderIdEntityColumn); set => SetColumnValue(SenderIdEntityColumn, value); }
        public long SendingInvGroupId { get => GetColumnValue<long>(SendingInvGroupIdEntityColumn); set => SetColumnValue(SendingInvGroupIdEntityColumn, value); }
        public long SendingWorkstationId { get => GetColumnValue<long>(SendingWorkstationIdEntityColumn); set => SetColumnValue(SendingWorkstationIdEntityColumn, value); }
        public bool ForSpecificStore { get => GetColumnValue<bool>(ForSpecificStoreEntityColumn); set => SetColumnValue(ForSpecificStoreEntityColumn, value); }
        public bool ForSpecificUser { get => GetColumnValue<bool>(ForSpecificUserEntityColumn); set => SetColumnValue(ForSpecificUserEntityColumn, value); }
        public bool ForSpecificWorkstation { get => GetColumnValue<bool>(ForSpecificWorkstationEntityColumn); set => SetColumnValue(ForSpecificWorkstationEntityColumn, value); }
        public bool HasBeenRead { get => GetColumnValue<bool>(HasBeenReadEntityColumn); set => SetColumnValue(HasBeenReadEntityColumn, value); }
        public bool MarkedForDeletion { get => GetColumnValue<bool>(MarkedForDeletionEntityColumn); set => SetColumnValue(MarkedForDeletionEntityColumn, value); }
        public string NotificationBody { get => GetColumnValue<string>(NotificationBodyEntityColumn); set => SetColumnValue(NotificationBodyEntityColumn, value); }
        public string NotificationTitle { get => GetColumnValue<string>(NotificationTitleEntityColumn); set => SetColumnValue(NotificationTitleEntityColumn, value); }
        public int Priority { get => GetColumnValue<int>(PriorityEntityColumn); set => SetColumnValue(PriorityEntityColumn, value); }
        public long? ReceivingId { get => GetColumnValue<long?>(ReceivingIdEntityColumn); set => SetColumnValue(ReceivingIdEntityColumn, value); }
        public long? TransferId { get => GetColumnValue<long?>(TransferIdEntityColumn); set => SetColumnValue(TransferIdEntityColumn, value); }
    }

    public sealed partial class Notification : NotificationDataRow
    {
        public Notification(DataRowBuilder builder) : base(builder) { }

        /// <summary>A new notification sent by the employee from the workstation and store, added to the manager.</summary>
        public static Notification Create(PersistenceManager manager, long employeeId, long workstationId, long invGroupId, ILoggingService logger, string loggingLevel)
        {
            // Any exception from creating, numbering or adding the entity is logged and then
            // rethrown with throw;, which keeps the original stack trace; with a null logger, the
            // ?. skips the logging and the exception still propagates.
            try
            {
                var e = manager.CreateEntity<Notification>();
                // The descriptor is named through NotificationDataRow, the class that declares it,
                // and the Id is generated before the sender fields are set and before the entity
                // is added.
                manager.GenerateId(e, NotificationDataRow.IdEntityColumn);
                // Only the sender side is filled. The receiving ids, title, body, Priority,
                // HasBeenRead and MarkedForDeletion must be set by the caller afterwards, on an
                // entity that is already in the manager.
                e.SenderId = employeeId; e.SendingWorkstationId = workstationId; e.SendingInvGroupId = invGroupId;
                e.AddToManager();
                return e;
            }
            catch (Exception ex) { logger?.LogException(ex, loggingLevel: loggingLevel); throw; }
        }
    }
}
