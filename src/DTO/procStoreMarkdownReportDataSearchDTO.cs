/*
 * Extends BaseSearchDTO; the constructor takes a company code and a start and end date, all
 * settable afterwards, and it does not check that the start precedes the end.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procStoreMarkdownReportDataSearchDTO : BaseSearchDTO {
        public procStoreMarkdownReportDataSearchDTO(long companyCode, DateTime startDate, DateTime endDate) {
            CompanyCode = companyCode;
            StartDate = startDate;
            EndDate = endDate;
        }
        public long CompanyCode { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
