/*
 * Extends BaseSearchDTO; the constructor takes the company code first and the VendorId second, and
 * both stay settable.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procGetStylesByVendorSearchDTO : BaseSearchDTO {
        public procGetStylesByVendorSearchDTO(long companyCode, long vendorId) {
            CompanyCode = companyCode;
            VendorId = vendorId;
        }
        public long CompanyCode { get; set; }
        public long VendorId { get; set; }
    }
}
