/*
 * Holds transaction lookup criteria and derives a cutoff date from ElligableDays.
 */
using System;

namespace EntityServices.DTO
{
    public class viewPOSFindTransactionSearchDTO : BaseSearchDTO
    {
        public viewPOSFindTransactionSearchDTO()
        {
        }

        public long InvGroupId { get; set; }
        public string TransactionNumber { get; set; }
        public string TransactionStatus { get; set; }
        public int TransactionTypeId { get; set; }
        public int TransactionTypeId_exclude { get; set; }
        public long CustomerCode { get; set; }
        public int ElligableDays { get; set; }
        public bool ExcludeReturned { get; set; }

        /// <summary>
        /// Recomputed on each read as today minus ElligableDays. For example, ElligableDays 10
        /// gives midnight ten days before today, zero gives today, and a negative value moves the
        /// date forward.
        /// </summary>
        public DateTime ElligableDate { get => DateTime.Today.AddDays(0 - ElligableDays); }
    }
}
