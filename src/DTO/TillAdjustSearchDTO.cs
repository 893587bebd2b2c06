/*
 * Adds company, inventory group, workstation, employee and ApprovedById ids to BaseSearchDTO's
 * inherited fields.
 */
namespace EntityServices.DTO
{
  public class TillAdjustSearchDTO : BaseSearchDTO
  {
    public long CompanyCode { get; set; }    
    public long InvGroupId { get; set; }    
    public long WorkstationId { get; set; }
    public long EmployeeId { get; set; }
    public long ApprovedById { get; set; }

  }
}
