/*
 * Adds company, inventory group, workstation and transaction ids, plus an ExcludeNonInventory
 * flag, to BaseSearchDTO.
 */
namespace EntityServices.DTO
{
  public class viewTransQtysToDeductSearchDTO : BaseSearchDTO
  {
    public long CompanyCode { get; set; }
    public long InvGroupId { get; set; }
    public long WorkstationId { get; set; }
    public long TransactionId { get; set; }
    public bool ExcludeNonInventory { get; set; }
  }
}
