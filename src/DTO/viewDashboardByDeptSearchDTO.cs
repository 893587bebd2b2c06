/*
 * Search criteria pairing an optional SaleDate with an InvGroupId and carrying no company code.
 */
using System;

namespace EntityServices.DTO {
    public class viewDashboardByDeptSearchDTO : BaseSearchDTO {

        public viewDashboardByDeptSearchDTO() {
        }

        public DateTime ? SaleDate { get; set; }
        public long InvGroupId { get; set; }

    }
}
