namespace EntityServices.DTO;

/// <summary>
/// Does not derive from BaseSearchDTO, so it carries none of its members.
/// </summary>
public class StoreCreditAuditSearchDTO
{
    public long CompanyCode { get; set; }
    public long CustomerId { get; set; }
    public long Id { get; set; }
    public StoreCreditAuditSearchDTO() { }
}
