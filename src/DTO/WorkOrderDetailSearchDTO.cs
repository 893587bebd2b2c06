/*
 * Adds a company code and a work order id to BaseSearchDTO.
 */
namespace EntityServices.DTO;

public class WorkOrderDetailSearchDTO : BaseSearchDTO
{
    public long CompanyCode { get; set; }
    public long WorkOrderId { get; set; }
}
