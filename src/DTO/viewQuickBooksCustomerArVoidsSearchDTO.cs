/*
 * Mirrors viewQuickBooksCustomerArSearchDTO member for member: a constructor-fixed company code,
 * an optional date range, and TransactionNumber and StoreName strings.
 */
using System;

namespace EntityServices.DTO {
    public class viewQuickBooksCustomerArVoidsSearchDTO : BaseSearchDTO {

        public viewQuickBooksCustomerArVoidsSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
        public DateTime? DateRangeStart { get; set; }
        public DateTime? DateRangeEnd { get; set; }
        public string TransactionNumber { get; set; }
        public string StoreName { get; set; }
    }
}
