/*
 * Adds inventory group, product, link product and InvStoreQtyId ids to BaseSearchDTO.
 */
namespace EntityServices.DTO
{
  public class viewUomSubItemQtySearchDTO : BaseSearchDTO
  {
    public long InvGroupId { get; set; }
    public long ProductId { get; set; }
    public long LinkProductId { get; set; }
    public long InvStoreQtyId { get; set; }
  }
}
