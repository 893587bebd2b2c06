/*
 * Carries only a company code, which must be passed to the constructor.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO
{
    public class QB_TaxCodeSearchDTO : BaseSearchDTO
    {
        public QB_TaxCodeSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
    }
}
