/*
 * Carries only a company code, which is supplied to and set by the constructor.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO
{
    public class QB_ClassMasterSearchDTO : BaseSearchDTO
    {
        public QB_ClassMasterSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
    }
}
