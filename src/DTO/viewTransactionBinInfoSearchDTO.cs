/*
 * Search criteria holding only a TransactionId, which is 0 until assigned.
 */
namespace EntityServices.DTO {
    public class viewTransactionBinInfoSearchDTO : BaseSearchDTO {

        public long TransactionId { get; set; }

        public viewTransactionBinInfoSearchDTO() {
        }
    }
}
