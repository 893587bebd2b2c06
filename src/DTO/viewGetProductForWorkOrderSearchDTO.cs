/*
 * Carries a single product id that defaults to zero.
 */
namespace EntityServices.DTO
{
    public class viewGetProductForWorkOrderSearchDTO : BaseSearchDTO
    {
        public viewGetProductForWorkOrderSearchDTO()
        {
        }
        public long ProductId { get; set; }
    }
}
