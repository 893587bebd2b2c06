/*
 * Holds a customer code initialised to zero and an optional transaction-date range left null.
 */
using System;

namespace EntityServices.DTO
{
    public class viewLoyaltyAuditSearchDTO : BaseSearchDTO
    {
        public long CustomerCode { get; set; } = 0;
        public DateTime? TransactionDate_start {  get; set; }
        public DateTime? TransactionDate_end { get; set; }

        public viewLoyaltyAuditSearchDTO() { }
    }
}
