/*
 * Extends BaseSearchDTO; InvGroupId and ProductId have private setters, so the values given to the
 * constructor cannot be changed from outside.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procGetStoreQtyForTransferSearchDTO : BaseSearchDTO {
        public procGetStoreQtyForTransferSearchDTO(long invGroupId, long productId) {
            InvGroupId = invGroupId;
            ProductId = productId;
        }
        public long InvGroupId { get; private set; }
        public long ProductId { get; private set; }
    }
}
