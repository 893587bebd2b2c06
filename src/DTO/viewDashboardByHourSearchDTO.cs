/*
 * Same shape as the by-department dashboard criteria: an optional SaleDate and an InvGroupId, with
 * no company code.
 */
using System;

namespace EntityServices.DTO {
    public class viewDashboardByHourSearchDTO : BaseSearchDTO {

        public viewDashboardByHourSearchDTO() {
        }

        public DateTime ? SaleDate { get; set; }
        public long InvGroupId { get; set; }

    }
}
