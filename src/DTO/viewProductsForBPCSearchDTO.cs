/*
 * Product search criteria with seven optional text filters and a SelectedFilterCount that reports
 * how many of them hold real text. It also has settings to exclude one id and to exclude case
 * products.
 */
namespace EntityServices.DTO {
    public class viewProductsForBPCSearchDTO : BaseSearchDTO {

        /// <summary>
        /// These assignments restate the string default of null, so a fresh instance has no active
        /// text filters.
        /// </summary>
        public viewProductsForBPCSearchDTO() {
            Sku = null;
            SkuExtended = null;
            DescriptionContains = null;
            Size1 = null;
            Size2 = null;
            Color = null;
            PrimaryVendor = null;
        }

        public string Sku { get; set; }
        public string SkuExtended { get; set; }
        public string DescriptionContains { get; set; }
        public string Size1 { get; set; }
        public string Size2 { get; set; }
        public string Color { get; set; }
        public string PrimaryVendor { get; set; }

        /// <summary>
        /// Adds one for each text filter that is not null, empty or whitespace only. For example,
        /// Sku = "A1", Color = " " and the rest null gives 1, and a new instance gives 0.
        /// </summary>
        public int SelectedFilterCount {
            get {

                int retval = 0;

                if (!string.IsNullOrWhiteSpace(Sku))
                    retval += 1;

                if (!string.IsNullOrWhiteSpace(SkuExtended))
                    retval += 1;

                if (!string.IsNullOrWhiteSpace(DescriptionContains))
                    retval += 1;

                if (!string.IsNullOrWhiteSpace(Size1))
                    retval += 1;

                if (!string.IsNullOrWhiteSpace(Size2))
                    retval += 1;

                if (!string.IsNullOrWhiteSpace(Color))
                    retval += 1;

                if (!string.IsNullOrWhiteSpace(PrimaryVendor))
                    retval += 1;

                return retval;
            }
        }

        // Special flag - used to generate barcodes to show for a product's case item which would
        //                normally be excluded.
        public long ExcludeId { get; set; }

        /// <summary>
        /// Defaults to false until a caller sets it; SelectedFilterCount does not count it.
        /// </summary>
        public bool ExcludeCaseProducts { get; set; }
    }
}
