/*
 * Search values for customers by company code, numeric customer code, string customer id, email,
 * and first and last name.
 */
namespace EntityServices.DTO
{
    public class CustomerSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public long CustomerCode { get; set; }
        public string CustomerId { get; set; }
        public string Email { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
