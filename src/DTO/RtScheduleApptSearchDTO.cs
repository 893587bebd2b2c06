/*
 * Holds appointment criteria: company, employee and group ids, nullable type, label, status and
 * work order values, ranges over start and end times, and a reminders flag.
 */
using System;

namespace EntityServices.DTO
{
    public class RtScheduleApptSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public long EmployeeId { get; set; }
        public long InvGroupId { get; set; }
        public int? AppointmentType { get; set; }

        public DateTime? StartTime_start { get; set; }
        public DateTime? StartTime_end { get; set; }
        public DateTime? EndTime_start { get; set; }
        public DateTime? EndTime_end { get; set; }

        public int? LabelKey { get; set; }
        public int? StatusKey { get; set; }
        public long? WorkOrderId { get; set; }

        /// <summary>
        /// A plain bool, so it is false unless a caller sets it.
        /// </summary>
        public bool SpanReminders { get; set; }
    }
}
