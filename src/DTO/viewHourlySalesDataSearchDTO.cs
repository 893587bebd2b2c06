/*
 * Search criteria with company, InvGroupId and WorkstationId values, a nullable EndDate range, and
 * an OnlyCompleteStatus flag that defaults to false.
 */
using System;

namespace EntityServices.DTO {
    public class viewHourlySalesDataSearchDTO : BaseSearchDTO {

        public long CompanyCode { get; set; }
        public DateTime? EndDate_start { get; set; }
        public DateTime? EndDate_end { get; set; }
        public long InvGroupId { get; set; }
        public long WorkstationId { get; set; }
        public bool OnlyCompleteStatus { get; set; }


        public viewHourlySalesDataSearchDTO() {
        }

    }
}
