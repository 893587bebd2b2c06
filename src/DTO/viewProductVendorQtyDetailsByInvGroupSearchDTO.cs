/*
 * Adds no members, so only the inherited BaseSearchDTO members are available.
 */
namespace EntityServices.DTO
{
    public class viewProductVendorQtyDetailsByInvGroupSearchDTO : BaseSearchDTO
    {
        public viewProductVendorQtyDetailsByInvGroupSearchDTO()
        {
        }
    }
}
