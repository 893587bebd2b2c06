/*
 * Holds a transaction id and company code, both settable after construction.
 */
namespace EntityServices.DTO;

public class TransactionAddressSearchDTO : BaseSearchDTO
{
    public long TransactionId { get; set; }
    public long CompanyCode { get; set; }
    public TransactionAddressSearchDTO() { }
}
