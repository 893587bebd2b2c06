/*
 * Extends BaseSearchDTO with InvGroupId, PromotionId and an IsActive flag; the empty constructor
 * leaves them at 0, 0 and false.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class InvGroupPromotionSearchDTO : BaseSearchDTO {
        public InvGroupPromotionSearchDTO() {}

        public long InvGroupId { get; set; }
        public long PromotionId { get; set; }
        public bool IsActive { get; set; }
    }
}
