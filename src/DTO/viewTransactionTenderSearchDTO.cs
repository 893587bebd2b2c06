using System;
using System.Collections.Generic;

namespace EntityServices.DTO
{
    public class viewTransactionTenderSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// The lists start empty, so callers can read Count without a null check.
        /// </summary>
        public viewTransactionTenderSearchDTO()
        {
            TransactionStatusList = new List<string>();
        }

        public long CompanyCode { get; set; }
        public long EmployeeId { get; set; }
        public DateTime? EndDate { get; set; }
        public long InvGroupId { get; set; }
        public DateTime? StartDate { get; set; }
        public List<string> TransactionStatusList { get; set; }
        public long WorkstationId { get; set; }
    }
}
