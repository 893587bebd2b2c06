/*
 * Holds audit criteria: several entity ids, a single action type and a list of action types, a
 * nullable creation-date range and an id number string.
 */
using System;
using System.Collections.Generic;

namespace EntityServices.DTO
{
    public class ServicedItemAuditSearchDTO : BaseSearchDTO
    {
        /// <summary>
        /// Starts as an empty list, so callers can add action types without creating it first.
        /// </summary>
        public List<long> ActionType_list { get; set; } = new List<long>();

        public long ServicedItemId {  get; set; }
        public long TransactionId {  get; set; }
        public long WorkOrderId {  get; set; }
        public long InvGroupId {  get; set; }
        public long WorkstationId {  get; set; }
        public long EmployeeId {  get; set; }
        /// <summary>
        /// Kept beside ActionType_list as a separate int that defaults to zero.
        /// </summary>
        public int ActionType {  get; set; }
        public DateTime? CreateDate_start {  get; set; }
        public DateTime? CreateDate_end {  get; set; }

        public string IdNumber { get; set; }
    }
}
