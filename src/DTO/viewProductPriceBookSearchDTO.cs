/*
 * Holds a single Id property, which is zero until assigned.
 */
namespace EntityServices.DTO
{
    public class viewProductPriceBookSearchDTO : BaseSearchDTO
    {
        public long Id { get; set; }

        public viewProductPriceBookSearchDTO()
        {
        }
    }
}
