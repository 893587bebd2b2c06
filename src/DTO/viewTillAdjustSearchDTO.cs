/*
 * Search criteria bound to a company code, with InvGroupId, WorkstationId, EmployeeId and
 * ApprovedById filters that default to 0, and a nullable StartDate and EndDate.
 */
using System;

namespace EntityServices.DTO {
    public class viewTillAdjustSearchDTO : BaseSearchDTO {
        
        public viewTillAdjustSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public long WorkstationId { get; set; }
        public long EmployeeId { get; set; }
        public long ApprovedById { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
