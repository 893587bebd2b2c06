/*
 * Extends BaseSearchDTO; the constructor sets only the company code, so InvGroupId starts at 0 and
 * EndDate and EndDate_begin stay null until set.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class viewDashboardDailyStatsSearchDTO: BaseSearchDTO {
        public viewDashboardDailyStatsSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }
        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? EndDate_begin { get; set; }
    }
}
