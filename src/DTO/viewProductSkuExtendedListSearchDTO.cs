/*
 * Search criteria with a ProductId, Sku and SkuExtended strings, and a nullable Inactive flag,
 * none of which the constructor sets.
 */
namespace EntityServices.DTO {
    public class viewProductSkuExtendedListSearchDTO : BaseSearchDTO {

        public long ProductId { get; set; }
        public string Sku { get; set; }
        public string SkuExtended { get; set; }
        public bool? Inactive { get; set; }

        public viewProductSkuExtendedListSearchDTO() {
        }
    }
}
