/*
 * Extends BaseSearchDTO; the single constructor takes a company code, which stays settable
 * afterwards.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procGetShift4InvoiceNumSearchDTO : BaseSearchDTO {
        public procGetShift4InvoiceNumSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
    }
}
