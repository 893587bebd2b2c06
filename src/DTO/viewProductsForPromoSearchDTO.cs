/*
 * Declares no members beyond an empty constructor, so it carries only what BaseSearchDTO defines.
 */
namespace EntityServices.DTO {
    public class viewProductsForPromoSearchDTO : BaseSearchDTO {

        public viewProductsForPromoSearchDTO() {
        }
    }
}
