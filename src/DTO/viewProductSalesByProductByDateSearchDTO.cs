/*
 * Search criteria bound to a company code, with an InvGroupId and a StartDate to EndDate range
 * whose nullable ends begin unset.
 */
using System;

namespace EntityServices.DTO {
    public class viewProductSalesByProductByDateSearchDTO : BaseSearchDTO {

        public viewProductSalesByProductByDateSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }
        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }

    }
}
