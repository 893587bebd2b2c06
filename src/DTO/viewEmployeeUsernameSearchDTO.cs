/*
 * Adds a company code, a nullable excluded id and a username string.
 */
namespace EntityServices.DTO
{
  public class viewEmployeeUsernameSearchDTO : BaseSearchDTO
  {
    public long CompanyCode { get; set; }    
    public long? ExcludeId { get; set; }    
    public string Username { get; set; }
  }
}
