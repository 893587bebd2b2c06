/*
 * Transaction search criteria with a date range and a separate filter-date range, status and type
 * lists, and several id filters. The empty constructor sets none of them.
 */
using System;
using System.Collections.Generic;

namespace EntityServices.DTO {
    public class viewTransactionListItemsSearchDTO : BaseSearchDTO {

        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public bool CustomerRequired { get; set; }
        /// <summary>
        /// Unlike the two type lists below, this list has no initialiser, so it stays null until
        /// assigned.
        /// </summary>
        public List<string> TransactionStatuses { get; set; }
        public List<string> TransactionTypes { get; set; } = new List<string>();
        public List<long> TransactionTypeIds { get; set; } = new List<long>();
        public long WorkstationId { get; set; }
        /// <summary>
        /// The explicit 0 matches the default for long, so it changes nothing about a new instance.
        /// </summary>
        public long TransactionId { get; set; } = 0;
        public DateTime? FilterDate_start { get; set; }
        public DateTime? FilterDate_end { get; set; }
        public long ProductId { get; set; }
        public long InvGroupId { get; set; }

        public bool ExcludeVoided { get; set; }

        public viewTransactionListItemsSearchDTO() {

        }
    }
}
