/*
 * Search values for products by brand, company, color, two sizes, Sku and SkuExtended.
 */
namespace EntityServices.DTO
{
    public class ProductSearchDTO : BaseSearchDTO
    {
        public ProductSearchDTO() { }

        /// <summary>
        /// Copies both arguments into the inherited PageSize and MaxPages; the parameterless
        /// constructor leaves them at BaseSearchDTO's own defaults.
        /// </summary>
        public ProductSearchDTO(int pageSize, int maxPages)
        {
            PageSize = pageSize;
            MaxPages = maxPages;
        }

        public long BrandId { get; set; }
        public string Color { get; set; }
        public long CompanyCode { get; set; }
        public string Size1 { get; set; }
        public string Size2 { get; set; }
        public string Sku { get; set; }
        public string SkuExtended { get; set; }
    }
}
