/*
 * Extends BaseSearchDTO; the company code and the start and end dates have private setters, so
 * only the constructor assigns them, and it does not check that the start precedes the end.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procExportCustomerSalesSearchDTO : BaseSearchDTO {
        public procExportCustomerSalesSearchDTO(long companyCode, DateTime startDate, DateTime endDate) {
            CompanyCode = companyCode;
            StartDate = startDate;
            EndDate = endDate;
        }

        public long CompanyCode { get; private set; }
        public DateTime StartDate { get; private set; }
        public DateTime EndDate { get; private set; }

    }
}
