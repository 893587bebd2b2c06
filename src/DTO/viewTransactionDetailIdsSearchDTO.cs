/*
 * Search criteria holding only a TransactionId, which the constructor requires.
 */
namespace EntityServices.DTO {
    public class viewTransactionDetailIdsSearchDTO : BaseSearchDTO {
        public viewTransactionDetailIdsSearchDTO(long transactionId) {

            TransactionId = transactionId;
        }


        public long TransactionId { get; set; }
    }
}
