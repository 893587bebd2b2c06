/*
 * Adds a company code, a Sku string and a product id to BaseSearchDTO.
 */
namespace EntityServices.DTO
{
  public class CouponSearchDTO : BaseSearchDTO
  {
    public long CompanyCode { get; set; }

    public string Sku { get; set; }

    public long ProductId { get; set; }
  }
}
