/*
 * Search criteria holding a company code and a customer code, both 0 until set.
 */
namespace EntityServices.DTO {
    public class viewCustomerLiteSearchDTO : BaseSearchDTO {
        public long CompanyCode { get; set; }

        public long CustomerCode { get; set; }

        public viewCustomerLiteSearchDTO() {

        }

    }
}
