/*
 * Holds a single company code, supplied through the only constructor.
 */
namespace EntityServices.DTO
{
    public class QbCredentialSearchDTO : BaseSearchDTO
    {
        public QbCredentialSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
    }
}
