/*
 * Search criteria bound to a company code at construction, with Sku and SkuExtended strings that
 * stay null unless set.
 */
namespace EntityServices.DTO {
    public class viewASPDNSF_VariantQtySearchDTO : BaseSearchDTO {
       
        public viewASPDNSF_VariantQtySearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }
        
        public long CompanyCode { get; set; }
        public string Sku { get; set; }
        public string SkuExtended { get; set; }
    }
}
