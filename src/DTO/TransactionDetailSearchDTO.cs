/*
 * Search values for transaction detail rows by company code and transaction id.
 */
namespace EntityServices.DTO
{
    public class TransactionDetailSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public long TransactionId { get; set; }
    }
}
