/*
 * Holds a customer code and a transaction id, both zero until a caller sets them.
 */
namespace EntityServices.DTO
{
    public class viewLineItemCustomerSearchDTO : BaseSearchDTO
    {
        public long CustomerCode { get; set; }
        public long TransactionId { get; set; }
        public viewLineItemCustomerSearchDTO()
        {
        }
    }
}
