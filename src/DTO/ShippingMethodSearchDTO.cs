/*
 * Adds a company code and nullable IsEnabled and IsTaxable flags.
 */
namespace EntityServices.DTO
{
  public class ShippingMethodSearchDTO : BaseSearchDTO
  {
    public long CompanyCode { get; set; }
    public bool? IsEnabled { get; set; }
    public bool? IsTaxable { get; set; }
  }
}
