/*
 * Extends BaseSearchDTO with InvGroupId and ProductId, both 0 until set.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procCheckQtyRecordExistsSearchDTO : BaseSearchDTO {
        public long InvGroupId { get; set; }
        public long ProductId { get; set; }
    }
}
