/*
 * Holds a company code that its private setter fixes after construction.
 */
namespace EntityServices.DTO
{
  public class DataCapSettingsSearchDTO : BaseSearchDTO
  {
    public DataCapSettingsSearchDTO(long companyCode)
    {
        CompanyCode = companyCode;
    }

    public long CompanyCode { get; private set; }
  }
}
