/*
 * Holds a customer code, equal and not-equal status strings, an optional end-date range, and three
 * flags for line-item customers, voided rows and null-end-date rows.
 */
using System;

namespace EntityServices.DTO
{
    public class viewPOSCustomerTransactionsSearchDTO : BaseSearchDTO
    {
        public long CustomerCode { get; set; }
        public bool IncludeLineItemCustomer { get; set; } 
        public string TransactionStatus { get; set; }
        public string TransactionStatus_notEqual { get; set; }
        public bool IncludeVoided {  get; set; }
        public DateTime? EndDate_begin { get; set; }
        public DateTime? EndDate_end { get; set; }
        /// <summary>
        /// All three bool flags default to false unless set.
        /// </summary>
        public bool IncludeNullEndDate { get; set; }

        public viewPOSCustomerTransactionsSearchDTO()
        {
        }
    }
}
