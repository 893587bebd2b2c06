/*
 * Search values for variants by company code, local product id, and web product and variant ids.
 */
namespace EntityServices.DTO
{
    public class ASPDNSF_VariantSearchDTO : BaseSearchDTO
    {
        public long CompanyCode { get; set; }
        public long ProductId { get; set; }
        public string WebProductId { get; set; }
        public string WebVariantId { get; set; }
    }
}
