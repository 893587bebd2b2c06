/*
 * Holds a customer id string and an optional transaction-date range; the empty constructor leaves
 * all three null.
 */
using System;

namespace EntityServices.DTO
{
    public class SalesArchiveSearchDTO : BaseSearchDTO
    {
        public SalesArchiveSearchDTO()
        {
        }

        public string CustomerId {  get; set; }
        public DateTime? TransactionDate_Start { get; set; }
        public DateTime? TransactionDate_End { get; set; }
    }
}
