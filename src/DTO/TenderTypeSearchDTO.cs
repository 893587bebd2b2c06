/*
 * Search criteria bound to a company code at construction, with two nullable flags that both start
 * null.
 */
namespace EntityServices.DTO {
    public class TenderTypeSearchDTO : BaseSearchDTO {
        public TenderTypeSearchDTO(long companyCode) {

            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
        public bool? IsCustomTender { get; set; }

        public bool? Accepted { get; set; }
    }
}
