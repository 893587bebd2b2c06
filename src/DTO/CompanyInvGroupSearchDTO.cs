/*
 * Adds a company code and an inventory group id to BaseSearchDTO.
 */
namespace EntityServices.DTO
{
  public class CompanyInvGroupSearchDTO : BaseSearchDTO
  {
    /// <summary>
    /// excludeInactive defaults to false, the same as the inherited flag's unset value.
    /// </summary>
    public CompanyInvGroupSearchDTO(long companyCode, long invGroupId, bool excludeInactive = false)
    {
        CompanyCode = companyCode;
        InvGroupId = invGroupId;
        ExcludeInactive = excludeInactive;
    }
    public long CompanyCode { get; set; }

    public long InvGroupId { get; set; }
  }
}
