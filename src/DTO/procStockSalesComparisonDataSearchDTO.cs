/*
 * Extends BaseSearchDTO with a company code and StartDate and EndDate, which remain
 * DateTime.MinValue until a caller sets them.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class  procStockSalesComparisonDataSearchDTO: BaseSearchDTO {
        public long CompanyCode { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public procStockSalesComparisonDataSearchDTO() {

        }
    }
}
