/*
 * Extends BaseSearchDTO; the only constructor takes an InvGroupId, which remains settable.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procGetStylesByInvGroupIdSearchDTO: BaseSearchDTO {
        public procGetStylesByInvGroupIdSearchDTO(long invGroupId) {
            InvGroupId = invGroupId;
        }

        public long InvGroupId { get; set; }
    }
}
