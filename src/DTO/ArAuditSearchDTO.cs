/*
 * Search values for ArAudit rows by company, customer, employee, InvGroup, transaction and
 * workstation ids. It also carries start/end pairs for create date, local timestamp and modify
 * date. The dates are nullable, so either side of a range can stay unset, and the ids default to
 * 0.
 */
using System;

namespace EntityServices.DTO
{
    public class ArAuditSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public DateTime? CreateDate_end { get; set; }
        public DateTime? CreateDate_start { get; set; }
        public long CustomerCode { get; set; }
        public long EmployeeId { get; set; }
        public long InvGroupId { get; set; }
        public DateTime? LocalTimeStamp_end { get; set; }
        public DateTime? LocalTimeStamp_start { get; set; }
        public DateTime? ModifyDate_end { get; set; }
        public DateTime? ModifyDate_start { get; set; }
        public long TransactionId { get; set; }
        public long WorkstationId { get; set; }
    }
}
