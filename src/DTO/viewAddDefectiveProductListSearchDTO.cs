/*
 * Holds a product id and a group id, which the empty constructor leaves at zero.
 */
namespace EntityServices.DTO
{
    public class viewAddDefectiveProductListSearchDTO : BaseSearchDTO
    {
        public viewAddDefectiveProductListSearchDTO()
        {
        }

        public long ProductId { get; set; }
        public long InvGroupId { get; set; }
    }
}
