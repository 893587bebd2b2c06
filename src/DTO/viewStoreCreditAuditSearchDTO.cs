/*
 * Search values for viewStoreCreditAudit by company, customer and InvGroup id, with a nullable
 * start and end date.
 */
using System;

namespace EntityServices.DTO
{
    public class viewStoreCreditAuditSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public long CustomerId { get; set; }
        public DateTime? EndDate { get; set; }
        public long InvGroupId { get; set; }
        public DateTime? StartDate { get; set; }
    }
}
