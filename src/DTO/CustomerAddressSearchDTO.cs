/*
 * Extends BaseSearchDTO with settable company and customer codes, each 0 until set.
 */
namespace EntityServices.DTO {
    public class CustomerAddressSearchDTO : BaseSearchDTO {
        public long CompanyCode { get; set; }
        public long CustomerCode { get; set; }
    }
}
