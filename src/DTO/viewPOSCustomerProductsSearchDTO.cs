/*
 * Holds a customer code, a transaction status string and an optional end-date range bounded by
 * EndDate_begin and EndDate_end.
 */
using System;

namespace EntityServices.DTO
{
    public class viewPOSCustomerProductsSearchDTO : BaseSearchDTO
    {
        public long CustomerCode { get; set; }
        public string TransactionStatus { get; set; }
        public DateTime? EndDate_begin { get; set; }
        public DateTime? EndDate_end { get; set; }

        public viewPOSCustomerProductsSearchDTO()
        {
        }
    }
}
