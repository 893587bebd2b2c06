/*
 * Holds a company code and product id from the constructor; both keep public setters.
 */
namespace EntityServices.DTO;

public class viewProductDefaultBarcodeSearchDTO : BaseSearchDTO
{
    public viewProductDefaultBarcodeSearchDTO(long companyCode, long productId)
    {
        ProductId = productId;
        CompanyCode = companyCode;
    }
    public long CompanyCode { get; set; }
    public long ProductId { get; set; }
    
}
