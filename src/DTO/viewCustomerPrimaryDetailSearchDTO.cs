/*
 * Search criteria bound to a company code at construction, with a PositiveStoreCreditOnly flag
 * that starts false.
 */
namespace EntityServices.DTO {
    public class viewCustomerPrimaryDetailSearchDTO : BaseSearchDTO {

        public viewCustomerPrimaryDetailSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }

        public bool PositiveStoreCreditOnly { get; set; }


    }
}
