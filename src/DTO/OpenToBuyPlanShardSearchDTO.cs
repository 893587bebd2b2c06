/*
 * Extends BaseSearchDTO with Month, Year and OpenToBuyPlanId, each 0 after construction and not
 * checked for range.
 */
using EntityServices.Interfaces;
using IdeaBlade.Persistence;

namespace EntityServices.DTO {
    public class OpenToBuyPlanShardSearchDTO: BaseSearchDTO {
        public int Month { get; set; }
        public int Year { get; set; }
        public long OpenToBuyPlanId { get; set; }
        public OpenToBuyPlanShardSearchDTO() { }
    }
}
