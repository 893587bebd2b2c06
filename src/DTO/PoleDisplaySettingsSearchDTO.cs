/*
 * Extends BaseSearchDTO; the single constructor takes the company code, which remains settable
 * afterwards.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class PoleDisplaySettingsSearchDTO : BaseSearchDTO {
        public PoleDisplaySettingsSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }
        public long CompanyCode { get; set; }
    }
}
