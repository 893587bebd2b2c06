/*
 * Search criteria with an RT_ShopifyProductId explicitly initialised to 0L and a Title string left
 * null.
 */
namespace EntityServices.DTO {
    public class viewShopifyProductSearchDTO : BaseSearchDTO {

        public viewShopifyProductSearchDTO() {

        }

        public long RT_ShopifyProductId { get; set; } = 0L;

        public string Title { get; set; }

    }
}
