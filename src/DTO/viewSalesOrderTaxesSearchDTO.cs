/*
 * Sales order tax search criteria with single and listed inventory group ids, a workstation id,
 * and begin/end pairs for start, end and voided dates.
 */
using System;
using System.Collections.Generic;

namespace EntityServices.DTO
{
    public class viewSalesOrderTaxesSearchDTO : BaseSearchDTO
    {
        public Int64 InvGroupId = 0;
        public Int64 WorkstationId = 0;
        /// <summary>
        /// Has no initializer, so it stays null until assigned.
        /// </summary>
        public List<Int64> InvGroupIds { get; set; }
        public DateTime? StartDate_begin = null;
        public DateTime? StartDate_end = null;
        public DateTime? EndDate_begin = null;
        public DateTime? EndDate_end = null;
        public DateTime? VoidedDate_begin = null;
        public DateTime? VoidedDate_end = null;

        public viewSalesOrderTaxesSearchDTO()
        {
        }
    }
}
