/*
 * The constructor takes the inventory group id first and the company code second.
 */
namespace EntityServices.DTO;

public class ProductSaleSearchDTO : BaseSearchDTO
{
    public ProductSaleSearchDTO(long invGroupId, long companyCode)
    {
        InvGroupId = invGroupId;
        CompanyCode = companyCode;
    }
    public long InvGroupId { get; set; }
    public long CompanyCode { get; set; }
}
