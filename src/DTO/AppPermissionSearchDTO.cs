/*
 * Adds a company code and an inventory group id to BaseSearchDTO.
 */
namespace EntityServices.DTO;

public class AppPermissionSearchDTO : BaseSearchDTO
{
    public long CompanyCode { get; set; }
    public long InvGroupId { get; set; }
}
