/*
 * Extends BaseSearchDTO; the constructor stores the company code and the barcode exactly as given,
 * without checking for a null or blank barcode.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procCheckBarcodeExistsSearchDTO : BaseSearchDTO {
        public procCheckBarcodeExistsSearchDTO(long companyCode, string barcode) {
            CompanyCode = companyCode;
            Barcode = barcode;
        }
        public long CompanyCode { get; set; }
        public string Barcode { get; set; }
    }
}
