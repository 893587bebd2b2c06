/*
 * Holds only a group id, which is zero until set.
 */
namespace EntityServices.DTO
{
    public class viewProductCatalogSearchSearchDTO : BaseSearchDTO
    {
        public long InvGroupId { get; set; }

        public viewProductCatalogSearchSearchDTO()
        {
        }
    }
}
