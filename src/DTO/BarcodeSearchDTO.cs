/*
 * Adds a barcode string, an inventory group id and a company code to BaseSearchDTO.
 */
namespace EntityServices.DTO
{
  public class BarcodeSearchDTO : BaseSearchDTO
  {
    public string Barcode { get; set; }
    public long InvGroupId { get; set; } 
    public long CompanyCode { get; set; } 
  }
}
