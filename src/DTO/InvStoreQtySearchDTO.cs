/*
 * Two constructors choose the product key: one takes an extended Sku string and the other a
 * product id, and both also set the company code and the inventory group.
 */
namespace EntityServices.DTO
{
  public class InvStoreQtySearchDTO : BaseSearchDTO
  {
    public InvStoreQtySearchDTO(long companyCode, string skuExtended, long invGroupId) 
    {
        SkuExtended = skuExtended;
        InvGroupId = invGroupId;
        CompanyCode = companyCode;
    }

    /// <summary>
    /// With this constructor SkuExtended stays null, and the string constructor leaves ProductId at
    /// 0.
    /// </summary>
    public InvStoreQtySearchDTO(long companyCode, long productId, long invGroupId)
    {
        ProductId = productId;
        InvGroupId = invGroupId;
        CompanyCode = companyCode;
    }

    public string? SkuExtended { get; set; }

    public long CompanyCode { get; set; }

    public long InvGroupId { get; set; }
    public long ProductId { get; set; }
  }
}
