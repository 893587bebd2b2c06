/*
 * Email configuration search criteria: the constructor requires a company code, and InvGroupId may
 * stay null.
 */
namespace EntityServices.DTO
{
    public class EmailConfigSearchDTO: BaseSearchDTO
    {
        public long CompanyCode;
        public long? InvGroupId;
        public EmailConfigSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }
    }
}
