/*
 * Extends BaseSearchDTO with a WorkstationId, which the empty constructor leaves at 0.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procNextRMASequenceSearchDTO : BaseSearchDTO {
        public procNextRMASequenceSearchDTO()
        { }

        public long WorkstationId { get; set; }
    }
}
