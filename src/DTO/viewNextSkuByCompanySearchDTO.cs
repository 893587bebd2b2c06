/*
 * Search criteria holding only a company code, supplied when the object is constructed.
 */
namespace EntityServices.DTO {
    public class viewNextSkuByCompanySearchDTO : BaseSearchDTO {

        public viewNextSkuByCompanySearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }
        
        public long CompanyCode { get; set; }
    }
}
