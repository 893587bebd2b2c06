/*
 * Search criteria bound to a company code, with a nullable date range plus TransactionNumber and
 * StoreName strings that stay null unless set.
 */
using System;

namespace EntityServices.DTO {
    public class viewQuickBooksCustomerArSearchDTO : BaseSearchDTO {

        public viewQuickBooksCustomerArSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }

        public DateTime? DateRangeStart { get; set; }

        public DateTime? DateRangeEnd { get; set; }
        public string TransactionNumber { get; set; }
        public string StoreName { get; set; }
    }
}
