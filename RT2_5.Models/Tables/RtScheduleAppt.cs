/*
 * Maps a schedule appointment row as an entity: a start and end time, the EmployeeId, InvGroupId
 * and WorkOrderId it refers to, and int codes for type, label and status. Every column has a
 * static descriptor and a typed property that reads or writes the row through the Entity base. The
 * class itself holds no scheduling logic.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract partial class RtScheduleApptDataRow : Entity
    {
        protected RtScheduleApptDataRow(DataRowBuilder builder) : base(builder) { }
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(RtScheduleAppt), "Id", typeof(long), true);
        /// <summary>
        /// AppointmentType, LabelKey and StatusKey are bare ints, and the values they may hold are
        /// not defined in this class, so code that sets them must agree on the meanings.
        /// </summary>
        public static readonly EntityColumn AppointmentTypeEntityColumn = new EntityColumn(typeof(RtScheduleAppt), "AppointmentType", typeof(int));
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(RtScheduleAppt), "CompanyCode", typeof(long));
        public static readonly EntityColumn EmployeeIdEntityColumn = new EntityColumn(typeof(RtScheduleAppt), "EmployeeId", typeof(long));
        /// <summary>
        /// Nothing here checks that EndTime falls after StartTime, so an appointment whose EndTime
        /// is earlier than its StartTime is stored as given.
        /// </summary>
        public static readonly EntityColumn EndTimeEntityColumn = new EntityColumn(typeof(RtScheduleAppt), "EndTime", typeof(DateTime));
        public static readonly EntityColumn InvGroupIdEntityColumn = new EntityColumn(typeof(RtScheduleAppt), "InvGroupId", typeof(long));
        public static readonly EntityColumn LabelKeyEntityColumn = new EntityColumn(typeof(RtScheduleAppt), "LabelKey", typeof(int));
        public static readonly EntityColumn StartTimeEntityColumn = new EntityColumn(typeof(RtScheduleAppt), "StartTime", typeof(DateTime));
        public static readonly EntityColumn StatusKeyEntityColumn = new EntityColumn(typeof(RtScheduleAppt), "StatusKey", typeof(int));
        /// <summary>
        /// WorkOrderId, like EmployeeId and InvGroupId, is a non-nullable long, so the property
        /// type gives no way to express an appointment without one.
        /// </summary>
        public static readonly EntityColumn WorkOrderIdEntityColumn = new EntityColumn(typeof(RtScheduleAppt), "WorkOrderId", typeof(long));
        public long Id { get => GetColumnValue<long>(IdEntityColumn); set => SetColumnValue(IdEntityColumn, value); }
        public int AppointmentType { get => GetColumnValue<int>(AppointmentTypeEntityColumn); set => SetColumnValue(AppointmentTypeEntityColumn, value); }
        public long CompanyCode { get => GetColumnValue<long>(CompanyCodeEntityColumn); set => SetColumnValue(CompanyCodeEntityColumn, value); }
        public long EmployeeId { get => GetColumnValue<long>(EmployeeIdEntityColumn); set => SetColumnValue(EmployeeIdEntityColumn, value); }
        public DateTime EndTime { get => GetColumnValue<DateTime>(EndTimeEntityColumn); set => SetColumnValue(EndTimeEntityColumn, value); }
        public long InvGroupId { get => GetColumnValue<long>(InvGroupIdEntityColumn); set => SetColumnValue(InvGroupIdEntityColumn, value); }
        public int LabelKey { get => GetColumnValue<int>(LabelKeyEntityColumn); set => SetColumnValue(LabelKeyEntityColumn, value); }
        /// <summary>
        /// StartTime and EndTime are stored as given, with no rounding or time-zone conversion in
        /// the accessors.
        /// </summary>
        public DateTime StartTime { get => GetColumnValue<DateTime>(StartTimeEntityColumn); set => SetColumnValue(StartTimeEntityColumn, value); }
        public int StatusKey { get => GetColumnValue<int>(StatusKeyEntityColumn); set => SetColumnValue(StatusKeyEntityColumn, value); }
        public long WorkOrderId { get => GetColumnValue<long>(WorkOrderIdEntityColumn); set => SetColumnValue(WorkOrderIdEntityColumn, value); }
    }

    public sealed partial class RtScheduleAppt : RtScheduleApptDataRow
    {
        public RtScheduleAppt(DataRowBuilder builder) : base(builder) { }
    }
}
