/*
 * Extends BaseSearchDTO; the constructor stores idString in InvStoreQtyIds as a single unparsed
 * string, alongside the InvGroupId.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procPushWebQtysSearchDTO : BaseSearchDTO {
        public procPushWebQtysSearchDTO(long invGroupId, string idString) {
            InvGroupId = invGroupId;
            InvStoreQtyIds = idString;
        }
        public long InvGroupId { get; set; }
        public string InvStoreQtyIds { get; set; }
    }
}
