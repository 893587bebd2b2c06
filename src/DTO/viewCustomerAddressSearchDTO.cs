/*
 * Search criteria bound to a company code at construction, with a CustomerCode that defaults to 0.
 */
namespace EntityServices.DTO {
    public class viewCustomerAddressSearchDTO : BaseSearchDTO {

        public viewCustomerAddressSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }

        public long CustomerCode { get; set; }

    }
}
