/*
 * Extends BaseSearchDTO with a WorkstationId, which stays 0 until a caller sets it.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procNextTransferDefectiveSequenceSearchDTO : BaseSearchDTO {
        public procNextTransferDefectiveSequenceSearchDTO()
        { }

        public long WorkstationId { get; set; }
    }
}
