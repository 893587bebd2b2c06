/*
 * Holds a group id and a transaction id, both required by the constructor; unlike most
 * neighbouring classes, it carries no company code.
 */
namespace EntityServices.DTO
{
    public class procTransRecallQtysSearchDTO : BaseSearchDTO
    {
        public procTransRecallQtysSearchDTO(long invGroupId, long transactionId)
        {
            this.InvGroupId = invGroupId;
            this.TransactionId = transactionId;
        }

        public long InvGroupId { get; set; }
        public long TransactionId { get; set; }
    }
}
