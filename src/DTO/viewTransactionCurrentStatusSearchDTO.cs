/*
 * Search criteria pairing a numeric Id with a TransactionStatus string, both unset on a new
 * instance.
 */
namespace EntityServices.DTO {
    public class viewTransactionCurrentStatusSearchDTO : BaseSearchDTO {

        public long Id { get; set; }
        public string TransactionStatus { get; set; }

        public viewTransactionCurrentStatusSearchDTO() {
        }
    }
}
