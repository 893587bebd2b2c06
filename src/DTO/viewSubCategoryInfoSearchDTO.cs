/*
 * Search criteria holding only a company code, which the constructor requires.
 */
namespace EntityServices.DTO {
    public class viewSubCategoryInfoSearchDTO : BaseSearchDTO {

        public viewSubCategoryInfoSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
    }
}
