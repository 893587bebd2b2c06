/*
 * Search criteria whose company code and Sku are both fixed by the constructor, since their
 * setters are private to the class.
 */
using EntityServices;

namespace EntityServices.DTO {
    public class viewProductSizeColorCombinationsSearchDTO : BaseSearchDTO {

        public viewProductSizeColorCombinationsSearchDTO(long companyCode, string sku) {
            CompanyCode = companyCode;
            Sku = sku;
        }

        public long CompanyCode { get; private set; }
        public string Sku { get; private set; }

    }
}
