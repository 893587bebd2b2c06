/*
 * The constructor requires a company code, which stays publicly settable afterwards.
 */
namespace EntityServices.DTO
{
  public class viewWorkstationLastCashCountSearchDTO : BaseSearchDTO
  {
    public viewWorkstationLastCashCountSearchDTO(long companyCode)
    {
        CompanyCode = companyCode;
    }

    public long CompanyCode { get; set; }
  }
}
