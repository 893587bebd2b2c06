/*
 * Adds no members of its own; its constructor just passes the company code to the order-item
 * mapping base criteria.
 */
namespace EntityServices.DTO {
    public class viewASPDNSF_AutoMapOrderItemSearchDTO : viewASPDNSF_OrderItemMappingSearchDTO {

        public viewASPDNSF_AutoMapOrderItemSearchDTO(long companyCode) : base(companyCode) {
        }
    }
}
