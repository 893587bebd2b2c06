/*
 * Extends BaseSearchDTO with a company code, WebVariantId and SkuExtended; the empty constructor
 * leaves them at 0, 0 and null.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class OctopusVariantSearchDTO : BaseSearchDTO {
        public OctopusVariantSearchDTO() { }

        public long CompanyCode { get; set; }
        public long WebVariantId { get; set; }
        public string SkuExtended { get; set; }
    }
}
