/*
 * Search values for comments by company code plus employee, InvGroup, purchase order, receiving,
 * transaction, transfer and workstation ids; each id defaults to 0.
 */
namespace EntityServices.DTO
{
    public class CommentSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public long EmployeeId { get; set; }
        public long InvGroupId { get; set; }
        public long PurchaseOrderId { get; set; }
        public long ReceivingId { get; set; }
        public long TransactionId { get; set; }
        public long TransferId { get; set; }
        public long WorkstationId { get; set; }
    }
}
