/*
 * Search values for viewTransactionFillStatus by company code and transaction detail id.
 */
namespace EntityServices.DTO
{
    public class viewTransactionFillStatusSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public long TransactionDetailId { get; set; }
    }
}
