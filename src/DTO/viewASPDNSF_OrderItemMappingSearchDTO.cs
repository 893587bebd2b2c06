/*
 * Search criteria bound to a company code, adding OrderNumber and OrderGUID strings and a
 * ProductIdNullOnly flag. The auto-map subclass reuses this constructor.
 */
namespace EntityServices.DTO {
    public class viewASPDNSF_OrderItemMappingSearchDTO : BaseSearchDTO {

        public viewASPDNSF_OrderItemMappingSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }

        public string OrderNumber { get; set; }

        public string OrderGUID { get; set; }
        public bool ProductIdNullOnly { get; set; }
    }
}
