/*
 * Holds a company code, an appointment id, a tick count and a nullable processed flag.
 */
namespace EntityServices.DTO
{
    public class RtScheduleReminderSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public long RtScheduleApptId { get; set; }
        public long TimeBeforeTicksStart { get; set; }

        public bool? IsProcessed { get; set; }
    }
}
