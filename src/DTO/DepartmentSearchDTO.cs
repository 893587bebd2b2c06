/*
 * Adds company and department codes, a department name and an excluded id to BaseSearchDTO.
 */
namespace EntityServices.DTO;

public class DepartmentSearchDTO : BaseSearchDTO
{

    /// <summary>
    /// The name argument fills both DepartmentName and DisplayName.
    /// </summary>
    public DepartmentSearchDTO(long companycode, string name)
    {
        CompanyCode = companycode;
        DepartmentName = name;
        DisplayName = name;
    }
    public long CompanyCode { get; set; }
    public long DepartmentCode { get; set; }
    public string DepartmentName { get; set; }

    public long ExcludeId { get; set; }
}
