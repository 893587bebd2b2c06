/*
 * Extends BaseSearchDTO with a TransactionId and a TransactionNumber string, which hold 0 and null
 * until set.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class viewTransactionAuditsSearchDTO : BaseSearchDTO {
        public long TransactionId { get; set; }
        public string TransactionNumber { get; set; }
    }
}
