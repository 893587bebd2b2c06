/*
 * Adds a company code, a product type name and id, and inventory group and workstation ids to
 * BaseSearchDTO.
 */
namespace EntityServices.DTO
{
  public class ProductTypeSearchDTO : BaseSearchDTO
  {
    /// <summary>
    /// The type name also fills DisplayName, while InvGroupId and WorkstationId stay 0 until they
    /// are set.
    /// </summary>
    public ProductTypeSearchDTO(long companyCode, string productTypeName, long productTypeId, bool excludeInactive = false)
    {
        CompanyCode = companyCode;
        ProductTypeName = productTypeName;
        ProductTypeId = productTypeId;
        ExcludeInactive = excludeInactive;
        DisplayName = productTypeName;
    }
    public long CompanyCode { get; set; }

    public string ProductTypeName { get; set; }
    public long ProductTypeId { get; set; } 
    public long InvGroupId { get; set; }    
    public long WorkstationId { get; set; }
  }
}
