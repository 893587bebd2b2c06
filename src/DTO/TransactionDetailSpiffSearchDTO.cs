/*
 * The company code is fixed at construction, and TransactionDetailId has a private setter and is
 * not a constructor argument.
 */
namespace EntityServices.DTO;

public class TransactionDetailSpiffSearchDTO : BaseSearchDTO
{
    public TransactionDetailSpiffSearchDTO(long companyCode) 
    {
        CompanyCode = companyCode;
    }

    public long CompanyCode { get; private set; }
    public long TransactionDetailId { get; private set; }
}
