/*
 * The constructor requires a transaction id, which stays publicly settable afterwards.
 */
namespace EntityServices.DTO
{
    public class viewTransactionSubItemsSearchDTO : BaseSearchDTO
    {

        public viewTransactionSubItemsSearchDTO(long transactionId)
        {
            TransactionId = transactionId;
        }
        public long TransactionId { get; set; }
    }
}
