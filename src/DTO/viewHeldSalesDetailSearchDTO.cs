/*
 * Holds only a group id, which is zero until assigned.
 */
namespace EntityServices.DTO
{
    public class viewHeldSalesDetailSearchDTO : BaseSearchDTO
    {
        public viewHeldSalesDetailSearchDTO()
        {
        }

        public long InvGroupId { get; set; }
    }
}
