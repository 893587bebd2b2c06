/*
 * Holds workstation filters with company code and InvGroupId required by the constructor; all
 * members stay settable afterwards.
 */
namespace EntityServices.DTO;

public class WorkstationSearchDTO : BaseSearchDTO
{
    /// <summary>
    /// excludeInactive defaults to false and goes into the inherited ExcludeInactive.
    /// </summary>
    public WorkstationSearchDTO(long companyCode, long invGroupId, bool excludeInactive = false)
    {
        ExcludeInactive = excludeInactive;
        CompanyCode = companyCode;
        InvGroupId = invGroupId;
    }

    public long WorkstationId { get; set; }
    public long InvGroupId { get; set; }
    public string WorkstationName { get; set; }
    public long CompanyCode { get; set; }
    public bool? IsWebModule { get; set; }
    public bool Span_InvGroup { get; set; }
}
