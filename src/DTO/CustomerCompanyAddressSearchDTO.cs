/*
 * Requires a customer company id at construction.
 */
namespace EntityServices.DTO
{
  public class CustomerCompanyAddressSearchDTO : BaseSearchDTO
  {
    public CustomerCompanyAddressSearchDTO(long customerComapanyId)
    {
        CustomerCompanyId = customerComapanyId;
    }

    public long CustomerCompanyId { get; set; }

    /// <summary>
    /// Because of the internal setter, only code in the same assembly can assign Address1.
    /// </summary>
    public string? Address1 { get; internal set; }
  }
}
