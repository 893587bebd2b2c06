/*
 * Holds product lookup criteria: a nullable web-item flag and department code, sku, size, color
 * and vendor strings, a description fragment, an id to exclude and a case-product flag.
 */
namespace EntityServices.DTO
{
    public class viewProductMinimalSearchDTO : BaseSearchDTO
    {
        public viewProductMinimalSearchDTO()
        {
        }

        public bool? IsWebItem { get; set; }
        public string Sku { get; set; }
        public string SkuExtended { get; set; }
        public string DescriptionContains { get; set; }
        public long? DepartmentCode { get; set; }
        public string Size1 { get; set; }
        public string Size2 { get; set; }
        public string Color { get; set; }
        public string PrimaryVendor { get; set; }
        public long ExcludeId { get; set; }
        public bool ExcludeCaseProducts { get; set; }
    }
}
