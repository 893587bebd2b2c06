/*
 * Extends BaseSearchDTO; the constructor requires a company code, while EmailTemplateId stays 0
 * until a caller sets it.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class EmailTemplateImageSearchDTO : BaseSearchDTO {
        public EmailTemplateImageSearchDTO(long companyCode) {
            CompanyCode = companyCode;            
        }
        public long CompanyCode { get; set; }
        public long EmailTemplateId { get; set; }
    }
}
