/*
 * Search values for products by company code plus web name, web product id or web SKU.
 */
namespace EntityServices.DTO
{
    public class Api2Cart_ProductSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public string WebName { get; set; }
        public string WebProductId { get; set; }
        public string WebSku { get; set; }
    }
}
