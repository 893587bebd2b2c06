/*
 * Adds a company code, a product id and a vendor id to BaseSearchDTO.
 */
namespace EntityServices.DTO
{
  public class ProductVendorSearchDTO : BaseSearchDTO
  {
    public long CompanyCode { get; set; }

    public long ProductId { get; set; }    

    public long VendorId { get; set; }
  }
}
