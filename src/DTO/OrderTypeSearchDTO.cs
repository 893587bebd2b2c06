/*
 * Adds only a company code to the inherited BaseSearchDTO fields.
 */
namespace EntityServices.DTO
{
  public class OrderTypeSearchDTO : BaseSearchDTO
  {
    public long CompanyCode { get; set; }
  }
}
