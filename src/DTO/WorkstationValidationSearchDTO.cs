/*
 * The company code and the workstation id are required at construction, and private setters fix
 * them afterwards.
 */
namespace EntityServices.DTO;

public class WorkstationValidationSearchDTO : BaseSearchDTO
{
    public WorkstationValidationSearchDTO(long companyCode, long workstationId)
    {
        CompanyCode = companyCode;
        WorkstationId = workstationId;
        
    }

    public long CompanyCode { get; private set; }

    public long WorkstationId { get; private set; }
}
