/*
 * Carries only a company code, which defaults to zero.
 */
namespace EntityServices.DTO
{
    public class viewCustomerFullNameSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public viewCustomerFullNameSearchDTO()
        {
        }
    }
}
