/*
 * Search criteria bound to a company code at construction, with a ProductId that defaults to 0 and
 * an Inactive flag that defaults to null.
 */
namespace EntityServices.DTO {
    public class viewProductBarcodeSearchDTO : BaseSearchDTO {

        public viewProductBarcodeSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }

        public long ProductId { get; set; }

        public bool? Inactive { get; set; }


    }
}
