/*
 * Search criteria bound to a company code, with two independent nullable date ranges:
 * DateRangeStart to DateRangeEnd, and a separate pair for the invoice number modify date.
 */
using System;

namespace EntityServices.DTO {
    public class viewQuickBooksReceivingSearchDTO : BaseSearchDTO {

        public viewQuickBooksReceivingSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }

        public DateTime? DateRangeStart { get; set; }

        public DateTime? DateRangeEnd { get; set; }
        public DateTime? InvoiceNumModifyDate_Start { get; set; }
        public DateTime? invoiceNumModifyDate_End { get; set; }
    }
}
