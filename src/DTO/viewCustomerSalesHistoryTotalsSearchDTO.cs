/*
 * Holds a customer code, zero by default, as sales-history totals search criteria.
 */
using System;

namespace EntityServices.DTO
{
    public class viewCustomerSalesHistoryTotalsSearchDTO : BaseSearchDTO
    {
        public Int64 CustomerCode = 0;

        public viewCustomerSalesHistoryTotalsSearchDTO()
        {
        }
    }
}
