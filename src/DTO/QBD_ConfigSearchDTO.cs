/*
 * Carries only a company code, which the constructor requires and sets.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO
{
    public class QBD_ConfigSearchDTO : BaseSearchDTO
    {
        public QBD_ConfigSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
    }
}
