/*
 * Holds a settable group name and company code for a search.
 */
namespace EntityServices.DTO;

public class SecurityGroupSearchDTO : BaseSearchDTO
{
    public string GroupName { get; set; }
    public long CompanyCode { get; set; }
    public SecurityGroupSearchDTO() { }
}
