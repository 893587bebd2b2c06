/*
 * Declares an ExcludeInactive flag of its own on top of BaseSearchDTO.
 */
namespace EntityServices.DTO
{
  public class viewVendorProductCountsSearchDTO : BaseSearchDTO
  {
    public bool ExcludeInactive { get; set; }
  }
}
