/*
 * Extends BaseSearchDTO; the constructor fixes CompanyCode and StartDate, which are get-only,
 * while InvGroupId defaults to 0 and can still be changed.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procBeginQtyByDateSearchDTO: BaseSearchDTO {
        public procBeginQtyByDateSearchDTO(long companyCode, DateTime startDate, long invGroupId = 0) {
            CompanyCode = companyCode;
            StartDate = startDate;
            InvGroupId = invGroupId;
        }

        public long CompanyCode { get; }
        public DateTime StartDate { get; }
        public long InvGroupId { get; set; }
    }
}
