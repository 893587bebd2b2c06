/*
 * Search values for viewProductOrderedByDate by company and InvGroup id, with a nullable start and
 * end date.
 */
using System;

namespace EntityServices.DTO
{
    public class viewProductOrderedByDateSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public DateTime? EndDate { get; set; }
        public long InvGroupId { get; set; }
        public DateTime? StartDate { get; set; }
    }
}
