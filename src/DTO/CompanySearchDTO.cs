/*
 * Adds only a company code to the inherited BaseSearchDTO fields.
 */
namespace EntityServices.DTO
{
  public class CompanySearchDTO : BaseSearchDTO
  {
    public long CompanyCode { get; set; } 
  }
}
