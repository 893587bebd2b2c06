/*
 * Search criteria bound to a company code at construction, plus a DateRangeStart and DateRangeEnd
 * that both start null.
 */
using System;

namespace EntityServices.DTO {
    public class viewQuickBooksTenderSearchDTO : BaseSearchDTO {

        public viewQuickBooksTenderSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }

        public DateTime? DateRangeStart { get; set; }

        public DateTime? DateRangeEnd { get; set; }
    }
}
