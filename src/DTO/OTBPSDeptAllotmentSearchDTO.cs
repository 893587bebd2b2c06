/*
 * Extends BaseSearchDTO with OpenToBuyPlanShardId and DepartmentCode, both 0 after the empty
 * constructor runs.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class OTBPSDeptAllotmentSearchDTO: BaseSearchDTO {
        public OTBPSDeptAllotmentSearchDTO() { }

        public long OpenToBuyPlanShardId { get; set; }
        public long DepartmentCode { get; set; }
    }
}
