/*
 * Search criteria holding only a ProductId, which is 0 until a caller assigns it.
 */
namespace EntityServices.DTO {
    public class viewProductSalesLookupSearchDTO : BaseSearchDTO {

        public viewProductSalesLookupSearchDTO() {
        }

        public long ProductId { get; set; }
    }
}
