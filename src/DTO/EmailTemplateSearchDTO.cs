/*
 * Extends BaseSearchDTO; the constructor takes the company code, and TypeEnum and ExcludeId stay 0
 * until they are set afterwards.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class EmailTemplateSearchDTO: BaseSearchDTO {
        public EmailTemplateSearchDTO(long companyCode) {
            CompanyCode = companyCode;            
        }
        public long CompanyCode { get; set; }
        public int TypeEnum { get; set; }
        public long ExcludeId { get; set; }
    }
}
