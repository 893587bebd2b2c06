/*
 * The constructor requires a company code and an employee id, and both properties stay publicly
 * settable afterwards.
 */
namespace EntityServices.DTO;

public class TransactionCommissionSearchDTO : BaseSearchDTO
{
    public TransactionCommissionSearchDTO(long companyCode, long employeeId)
    {
        CompanyCode = companyCode;
        EmployeeId = employeeId;
    }

    public long CompanyCode { get; set; }

    public long EmployeeId { get; set; }
}
