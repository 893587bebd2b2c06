/*
 * Holds a product id and a group id; the empty constructor leaves both at zero.
 */
namespace EntityServices.DTO
{
    public class viewGetOnHandQtySearchDTO : BaseSearchDTO
    {
        public long ProductId { get; set; }
        public long InvGroupId { get; set; }

        public viewGetOnHandQtySearchDTO()
        {
        }
    }
}
