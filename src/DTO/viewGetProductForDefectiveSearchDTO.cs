/*
 * Holds just a product id, which is zero unless set.
 */
namespace EntityServices.DTO
{
    public class viewGetProductForDefectiveSearchDTO : BaseSearchDTO
    {
        public viewGetProductForDefectiveSearchDTO()
        {
        }

        public long ProductId { get; set; }
    }
}
