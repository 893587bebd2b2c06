/*
 * Product search criteria with a ProductId, many free-text product attribute strings that stay
 * null unless set, an optional Inactive flag and a LabelLayoutId.
 */
namespace EntityServices.DTO {
    public class viewProductLabelInfoSearchDTO : BaseSearchDTO {

        public viewProductLabelInfoSearchDTO() {
        }

        public long ProductId { get; set; }
        public string Sku { get; set; }
        public string SkuExtended { get; set; }
        public string Description { get; set; }
        public string Description2 { get; set; }
        public string Description3 { get; set; }
        public string Description4 { get; set; }
        public string Size1 { get; set; }
        public string Size2 { get; set; }
        public string Color { get; set; }
        public string Department { get; set; }
        public string Category { get; set; }
        public string Subcategory { get; set; }
        public string Brand { get; set; }
        public string PrimaryVendor { get; set; }
        /// <summary>
        /// Nullable, so an unset state stays distinct from an explicit true or false.
        /// </summary>
        public bool? Inactive { get; set; }
        /// <summary>
        /// Like ProductId, this is 0 on a new instance until a caller assigns it.
        /// </summary>
        public long LabelLayoutId { get; set; }
    }
}
