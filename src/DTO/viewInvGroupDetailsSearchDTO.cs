/*
 * Holds a company code fixed at construction and a settable Zip that is null until assigned.
 */
namespace EntityServices.DTO
{
    public class viewInvGroupDetailsSearchDTO : BaseSearchDTO
    {
        public viewInvGroupDetailsSearchDTO(long companyCode)
        {
            CompanyCode = companyCode;
        }
        public long CompanyCode { get; private set; }
        public string Zip { get; set; }
    }
}
