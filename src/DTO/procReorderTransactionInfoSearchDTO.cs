/*
 * Extends BaseSearchDTO with InvGroupId and TransactionId, both left at 0 by the empty
 * constructor.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procReorderTransactionInfoSearchDTO : BaseSearchDTO {
        public procReorderTransactionInfoSearchDTO() { }

        public long InvGroupId { get; set; }
        public long TransactionId { get; set; }
    }
}
