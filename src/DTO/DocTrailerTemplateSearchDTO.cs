using EntityServices.Interfaces;

namespace EntityServices.DTO {
    /// <summary>
    /// The constructor takes InvGroupId from invGroup and sets DocTypeId to 0. Callers that need
    /// another value set the property after construction.
    /// </summary>
    public class DocTrailerTemplateSearchDTO : BaseSearchDTO {

        public DocTrailerTemplateSearchDTO(long companyCode, long? invGroup = null) {
            CompanyCode = companyCode;
            InvGroupId = invGroup;
            DocTypeId = 0;
        }
        public long CompanyCode { get; set; }
        public long? InvGroupId { get; set; }
        public int DocTypeId { get; set; }
        public bool ShowCompanyDefaultOnly { get; set; }
        public bool OnlyNullInvGroupId { get; set; }
    }
}
