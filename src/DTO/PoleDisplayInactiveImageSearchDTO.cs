/*
 * Extends BaseSearchDTO with a company code, InvGroupId and an AWSS3Key string, which construction
 * leaves at 0, 0 and null.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class PoleDisplayInactiveImageSearchDTO: BaseSearchDTO {

        public PoleDisplayInactiveImageSearchDTO() { }

        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public string AWSS3Key { get; set; }
    }
}
