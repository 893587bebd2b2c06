/*
 * Variant search criteria carrying one location identifier string, which stays null unless a
 * caller sets it.
 */
namespace EntityServices.DTO {
    public class ShopifyVariantSearchDTO : BaseSearchDTO {

        public string LocationId { get; set; }

        public ShopifyVariantSearchDTO() {
        }

    }
}
