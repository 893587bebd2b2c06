/*
 * Extends BaseSearchDTO with InvGroupId, an IgnoreDateRange flag, five status Include flags and a
 * StartDate_begin to StartDate_end range. The empty constructor sets nothing, so every flag starts
 * false and both dates start at DateTime.MinValue.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procGetHeldSalesOrderDetailSearchDTO : BaseSearchDTO {
        public procGetHeldSalesOrderDetailSearchDTO()
        { }

        public long InvGroupId { get; set; }
        public bool IgnoreDateRange { get; set; }
        public bool IncludeOpen { get; set; }
        public bool IncludeHeld { get; set; }
        public bool IncludeRecalled { get; set; }
        public bool IncludeClosed { get; set; }
        public bool IncludeVoided { get; set; }
        public DateTime StartDate_begin { get; set; }
        public DateTime StartDate_end { get; set; }
    }
}
