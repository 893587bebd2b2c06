/*
 * Holds a company code that is set once, through the constructor.
 */
namespace EntityServices.DTO;

public class ReturnReasonSearchDTO : BaseSearchDTO
{
    public ReturnReasonSearchDTO(long companyCode)
    {
        CompanyCode = companyCode;
    }
    public long CompanyCode { get; private set; }
}
