/*
 * Search values for customer companies by email, name or phone text.
 */
namespace EntityServices.DTO
{
    public class CustomerCompanySearchDTO : BaseSearchDTO
    {
        public string CompanyEmail { get; set; }
        public string CompanyName { get; set; }
        public string CompanyPhone { get; set; }
    }
}
