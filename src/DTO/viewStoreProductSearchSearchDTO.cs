/*
 * Search criteria holding only an InvGroupId, supplied through the constructor.
 */
namespace EntityServices.DTO {
    public class viewStoreProductSearchSearchDTO : BaseSearchDTO {

        public viewStoreProductSearchSearchDTO(long invGroupId) {
            InvGroupId = invGroupId;
        }

        public long InvGroupId { get; set; }
    }
}
