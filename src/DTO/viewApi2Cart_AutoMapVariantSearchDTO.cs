/*
 * Search criteria bound to a company code, with a numeric ProductId that defaults to 0 and a
 * WebProductId string that defaults to null.
 */
namespace EntityServices.DTO {
    public class viewApi2Cart_AutoMapVariantSearchDTO : BaseSearchDTO {

        public viewApi2Cart_AutoMapVariantSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
        public long ProductId { get; set; }
        public string WebProductId { get; set; }

    }
}
