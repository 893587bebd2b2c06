/*
 * Search values for web quantity push requests by company, InvGroup, store quantity, product and
 * web product id; IsProcessed can stay null.
 */
namespace EntityServices.DTO
{
    public class WebQtyPushRequestSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public long InvStoreQtyId { get; set; }
        public bool? IsProcessed { get; set; }
        public long ProductId { get; set; }
        public string WebProductId { get; set; }
    }
}
