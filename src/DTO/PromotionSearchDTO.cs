/*
 * The company code is fixed at construction, Name has a private setter, and IsActive stays
 * publicly settable.
 */
namespace EntityServices.DTO;

public class PromotionSearchDTO : BaseSearchDTO
{
    public PromotionSearchDTO(long companyCode)
    {
        CompanyCode = companyCode;
    }
    public long CompanyCode { get; private set; }
    public string Name { get; private set; }
    public bool IsActive { get; set; }
}
