/*
 * Holds a company code and customer id, both settable after construction.
 */
namespace EntityServices.DTO;

public class StoreCreditAuditSearchDTO : BaseSearchDTO
{
    public long CompanyCode { get; set; }
    public long CustomerId { get; set; }
    public StoreCreditAuditSearchDTO() { }
}
