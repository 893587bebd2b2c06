/*
 * Adds only a nullable Inactive flag to BaseSearchDTO's fields.
 */
namespace EntityServices.DTO
{
  public class viewVendorLookupSearchDTO : BaseSearchDTO
  {
    public bool? Inactive { get; set; }
  }
}
