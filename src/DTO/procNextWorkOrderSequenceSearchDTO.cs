/*
 * Extends BaseSearchDTO with an InvGroupId, which the empty constructor leaves at 0.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procNextWorkOrderSequenceSearchDTO : BaseSearchDTO {
        public long InvGroupId { get; set; }
        public procNextWorkOrderSequenceSearchDTO()
        { }
    }
}
