/*
 * Holds a company code and SkuExtended fixed at construction, plus a settable VendorId that stays
 * zero unless assigned.
 */
namespace EntityServices.DTO;
public class viewProductVendorFullDetailSearchDTO : BaseSearchDTO
{
    public viewProductVendorFullDetailSearchDTO(long companyCode, string skuExtended)
    {
        CompanyCode = companyCode;
        SkuExtended = skuExtended;
    }
    public long CompanyCode { get; private set; }
    public string SkuExtended { get; private set; }
    public long VendorId { get; set; }
}
