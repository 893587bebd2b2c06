using EntityServices.Interfaces;

namespace EntityServices.DTO {
    /// <summary>
    /// The constructor sets InvGroupId and DocTypeId to 0 whatever invGroup is passed. Callers that
    /// need another value set the property after construction.
    /// </summary>
    public class DocTrailerTemplateSearchDTO : BaseSearchDTO {

        public DocTrailerTemplateSearchDTO(long companyCode, long? invGroup = null) {
            CompanyCode = companyCode;
            InvGroupId = 0;
            DocTypeId = 0;
        }
        public long CompanyCode { get; set; }
        public long? InvGroupId { get; set; }
        public int DocTypeId { get; set; }
        public bool ShowCompanyDefaultOnly { get; set; }
        public bool OnlyNullInvGroupId { get; set; }
    }
}
