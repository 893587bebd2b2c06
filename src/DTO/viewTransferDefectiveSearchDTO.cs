/*
 * Adds a nullable NotReceived flag to the members of TransferDefectiveSearchDTO.
 */
namespace EntityServices.DTO
{
  public class viewTransferDefectiveSearchDTO : TransferDefectiveSearchDTO
  {
    public bool? NotReceived { get; set; }
  }
}
