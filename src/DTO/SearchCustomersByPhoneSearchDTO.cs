/*
 * Adds a single phone string to the members inherited from BaseSearchDTO.
 */
namespace EntityServices.DTO
{
    public class SearchCustomersByPhoneSearchDTO : BaseSearchDTO
    {
        public string Phone { get; set; }
    }
}
