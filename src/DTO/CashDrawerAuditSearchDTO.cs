/*
 * Extends BaseSearchDTO with a company code, InvGroupId, WorkstationId and a TimeStamp range whose
 * two ends stay null until set.
 */
using System;

namespace EntityServices.DTO {
    public class CashDrawerAuditSearchDTO: BaseSearchDTO {
        public long CompanyCode { get; set; }
        public DateTime? TimeStamp_start { get; set; }
        public DateTime? TimeStamp_end { get; set; }
        public long InvGroupId { get; set; }
        public long WorkstationId { get; set; }
    }
}
