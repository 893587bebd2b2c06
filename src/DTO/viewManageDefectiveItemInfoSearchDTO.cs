/*
 * Holds product and group ids, a primary vendor id, and descriptive strings such as sku, size,
 * color and vendor name.
 */
namespace EntityServices.DTO
{
    public class viewManageDefectiveItemInfoSearchDTO : BaseSearchDTO
    {
        public viewManageDefectiveItemInfoSearchDTO()
        {
        }

        public long ProductId { get; set; }
        public long InvGroupId { get; set; }

        public string Sku { get; set; }
        public string SkuExtended { get; set; }
        public string Description { get; set; }
        public string Size1 { get; set; }
        public string Size2 { get; set; }
        public string Color { get; set; }
        /// <summary>
        /// A name string kept beside the numeric PrimaryVendorId below; the two are independent
        /// properties.
        /// </summary>
        public string PrimaryVendor { get; set; }
        public long PrimaryVendorId { get; set; }
    }
}
