/*
 * Maps a reminder row as an entity tied to an appointment through RtScheduleApptId, with an
 * IsProcessed flag and a long TimeBeforeStartTicks value. The typed properties read and write the
 * row through static descriptors on the Entity base.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class RtScheduleReminderDataRow : Entity
    {
        protected RtScheduleReminderDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(RtScheduleReminder), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(RtScheduleReminder), "CompanyCode", typeof(long));
        /// <summary>
        /// IsProcessed is an ordinary bool column, and this class never sets it itself.
        /// </summary>
        public static readonly EntityColumn IsProcessedEntityColumn = new EntityColumn(typeof(RtScheduleReminder), "IsProcessed", typeof(bool));
        public static readonly EntityColumn RtScheduleApptIdEntityColumn = new EntityColumn(typeof(RtScheduleReminder), "RtScheduleApptId", typeof(long));
        /// <summary>
        /// The value is kept as a raw long, and no conversion to a time span happens in this class.
        /// </summary>
        public static readonly EntityColumn TimeBeforeStartTicksEntityColumn = new EntityColumn(typeof(RtScheduleReminder), "TimeBeforeStartTicks", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public bool IsProcessed { get => GetColumnValue<bool>(IsProcessedEntityColumn); set => SetColumnValue(IsProcessedEntityColumn, value); }
        /// <summary>
        /// RtScheduleApptId is a plain long, and this class neither loads nor checks the
        /// appointment it refers to.
        /// </summary>
        public long RtScheduleApptId { get => GetColumnValue<long>(RtScheduleApptIdEntityColumn); set => SetColumnValue(RtScheduleApptIdEntityColumn, value); }
        public long TimeBeforeStartTicks { get => GetColumnValue<long>(TimeBeforeStartTicksEntityColumn); set => SetColumnValue(TimeBeforeStartTicksEntityColumn, value); }
    }

    public sealed partial class RtScheduleReminder : RtScheduleReminderDataRow
    {
        public RtScheduleReminder(DataRowBuilder builder) : base(builder) { }
    }
}
