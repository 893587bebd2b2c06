/*
 * Search values for viewTimeCard by company, employee and InvGroup id, with nullable start/end
 * pairs for clock-in and clock-out. ClockOutDateTime_IsNull is a plain bool, so it is always true
 * or false, never unset.
 */
using System;

namespace EntityServices.DTO
{
    public class viewTimeCardSearchDTO : BaseSearchDTO
    {
        public DateTime? ClockInDateTime_EndDate { get; set; }
        public DateTime? ClockInDateTime_StartDate { get; set; }
        public DateTime? ClockOutDateTime_EndDate { get; set; }
        public bool ClockOutDateTime_IsNull { get; set; }
        public DateTime? ClockOutDateTime_StartDate { get; set; }
        public long CompanyCode { get; set; }
        public long EmployeeId { get; set; }
        public long InvGroupId { get; set; }
    }
}
