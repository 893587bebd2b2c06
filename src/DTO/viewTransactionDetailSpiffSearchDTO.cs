/*
 * Adds inventory group, employee and transaction detail ids to BaseSearchDTO.
 */
namespace EntityServices.DTO
{
  public class viewTransactionDetailSpiffSearchDTO : BaseSearchDTO
  {
    public viewTransactionDetailSpiffSearchDTO(long invGroupId) 
    {
        InvGroupId = invGroupId;
    }

    /// <summary>
    /// This property is get-only, so only the constructor can set it.
    /// </summary>
    public long InvGroupId { get; }
    public long EmployeeId { get; set; }
    public long TransactionDetailId { get; set; }
  }
}
