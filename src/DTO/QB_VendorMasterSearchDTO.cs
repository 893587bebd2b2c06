/*
 * Carries only a company code, which the constructor requires and assigns.
 */
namespace EntityServices.DTO
{
    public class QB_VendorMasterSearchDTO : BaseSearchDTO
    {
        public QB_VendorMasterSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
    }
}
