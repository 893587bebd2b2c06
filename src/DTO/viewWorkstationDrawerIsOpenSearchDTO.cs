/*
 * Adds only a workstation id to the inherited BaseSearchDTO fields.
 */
namespace EntityServices.DTO
{
  public class viewWorkstationDrawerIsOpenSearchDTO : BaseSearchDTO
  {
    public long WorkstationId { get; set; }
  }
}
