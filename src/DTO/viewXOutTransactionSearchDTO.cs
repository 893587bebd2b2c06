using System;
using System.Collections.Generic;

namespace EntityServices.DTO
{
    public class viewXOutTransactionSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// The lists start empty, so callers can read Count without a null check.
        /// </summary>
        public viewXOutTransactionSearchDTO()
        {
            InvGroupIds = new List<long>();
            StatusList = new List<string>();
        }

        public long CompanyCode { get; set; }
        public DateTime? EndDate { get; set; }
        public long InvGroupId { get; set; }
        public List<long> InvGroupIds { get; set; }
        public DateTime? StartDate { get; set; }
        public List<string> StatusList { get; set; }
    }
}
