/*
 * Holds a product id and a group id. The constructor sets both to zero, the values they already
 * default to.
 */
namespace EntityServices.DTO
{
    public class StorePriceInfoSearchDTO : BaseSearchDTO
    {
        public StorePriceInfoSearchDTO()
        {
            ProductId = 0;
            InvGroupId = 0;
        }
        public long ProductId { get; set; }
        public long InvGroupId { get; set; }
    }
}
