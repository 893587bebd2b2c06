/*
 * Search criteria bound to a company code, adding an InvGroupId, an optional LastSaleDate and a
 * PositiveStoreCreditOnly flag that defaults to false.
 */
using System;

namespace EntityServices.DTO {
    public class viewCustomerByStoreSearchDTO : BaseSearchDTO {

        public viewCustomerByStoreSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }

        public DateTime? LastSaleDate { get; set; }

        public bool PositiveStoreCreditOnly { get; set; }
    }
}
