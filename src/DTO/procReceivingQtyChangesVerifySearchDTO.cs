/*
 * Extends BaseSearchDTO with a ReceivingId, an Increment flag, a QtyChangedReasonId and a
 * QtyTypeId, each 0 or false until set.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procReceivingQtyChangesVerifySearchDTO : BaseSearchDTO {
        public long ReceivingId { get; set; }
        public bool Increment { get; set; }
        public long QtyChangedReasonId { get; set; }
        public long QtyTypeId { get; set; }
    }
}
