/*
 * Holds a single settable product id, zero until assigned.
 */
namespace EntityServices.DTO;

public class viewProductCompanyQtySearchDTO : BaseSearchDTO
{
    public viewProductCompanyQtySearchDTO() { }
    public long ProductId { get; set; }
}
