/*
 * Extends BaseSearchDTO; the constructor takes a cashier id and a query start and end date, all
 * settable afterwards, and it does not check the order of the dates.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procGetCashierCompletedSalesSearchDTO : BaseSearchDTO {
        public procGetCashierCompletedSalesSearchDTO(long cashier, DateTime queryStartDate, DateTime queryEndDate) {
            Cashier = cashier;
            QueryStartDate = queryStartDate;
            QueryEndDate = queryEndDate;
        }

        public long Cashier { get; set; }
        public DateTime QueryStartDate { get; set; }
        public DateTime QueryEndDate { get; set; }
    }
}
