/*
 * Search criteria with three long ids explicitly initialised to 0L, and Title, SKU and Barcode
 * strings that start null.
 */
namespace EntityServices.DTO {
    public class viewShopifyVariantSearchDTO : BaseSearchDTO {

        public viewShopifyVariantSearchDTO() {

        }

        public long RTPkId { get; set; } = 0L;
        public long RT_ProductId { get; set; } = 0L;
        public long RT_ShopifyProductId { get; set; } = 0L;
        public string Title { get; set; }
        public string SKU { get; set; }
        public string Barcode { get; set; }

    }
}
