/*
 * The constructor sets the company code and the employee id, and private setters fix them
 * afterwards.
 */
namespace EntityServices.DTO;

public class LayoutSearchDTO : BaseSearchDTO
{
    public LayoutSearchDTO(long companyCode, long employeeId)
    {
        CompanyCode = companyCode;
        EmployeeId = employeeId;
    }
    public long CompanyCode {  get; private set; }
    public long EmployeeId { get; private set; }
}
