/*
 * Adds a work order id and a WorkOrderNum string to BaseSearchDTO.
 */
namespace EntityServices.DTO
{
  public class viewWODMinimalSearchDTO : BaseSearchDTO
  {
    public long WorkOrderId { get; set; }
    public string WorkOrderNum { get; set; }
  }
}
