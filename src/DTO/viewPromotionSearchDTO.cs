/*
 * Declares no members beyond an empty constructor, so it carries only what BaseSearchDTO defines.
 */
namespace EntityServices.DTO {
    public class viewPromotionSearchDTO : BaseSearchDTO {

        public viewPromotionSearchDTO() {
        }
    }
}
