/*
 * Holds a company code and transaction id, both settable after construction.
 */
namespace EntityServices.DTO;

public class TransactionShippingDetailSearchDTO : BaseSearchDTO
{
    public long CompanyCode { get; set; }
    public long TransactionId { get; set; }
    public TransactionShippingDetailSearchDTO() { }
}
