/*
 * Holds a company code and InvGroupId, both fixed by the constructor and read-only outside the
 * class.
 */
namespace EntityServices.DTO;

public class TimecardSearchDTO : BaseSearchDTO
{
    public TimecardSearchDTO(long companyCode, long invGroupId)
    {
        CompanyCode = companyCode;
        InvGroupId = invGroupId;
    }

    public long CompanyCode { get; private set; }
    public long InvGroupId { get; private set; }
}
