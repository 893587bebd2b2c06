/*
 * Holds text criteria for a product lookup, an id to exclude, and a computed count of how many of
 * those text criteria are filled in.
 */
namespace EntityServices.DTO
{
    public class viewProductsForTransferSearchDTO : BaseSearchDTO
    {
        public viewProductsForTransferSearchDTO()
        {
        }

        public string Sku { get; set; }
        public string SkuExtended { get; set; }
        public string DescriptionContains { get; set; }
        public string Size1 { get; set; }
        public string Size2 { get; set; }
        public string Color { get; set; }
        public string PrimaryVendor { get; set; }

        /// <summary>
        /// Counts the seven string criteria that are not null, empty or whitespace. For example,
        /// with Sku "A", Color " " and the rest null, it returns 1, because whitespace-only Color
        /// is not counted.
        /// </summary>
        public int SelectedFilterCount
        {
            get
            {
                int result = 0;
                if (!string.IsNullOrWhiteSpace(Sku)) result++;
                if (!string.IsNullOrWhiteSpace(SkuExtended)) result++;
                if (!string.IsNullOrWhiteSpace(DescriptionContains)) result++;
                if (!string.IsNullOrWhiteSpace(Size1)) result++;
                if (!string.IsNullOrWhiteSpace(Size2)) result++;
                if (!string.IsNullOrWhiteSpace(Color)) result++;
                if (!string.IsNullOrWhiteSpace(PrimaryVendor)) result++;
                return result;
            }
        }

        /// <summary>
        /// Not counted by SelectedFilterCount, which inspects only the string criteria.
        /// </summary>
        public long ExcludeId { get; set; }
    }
}
