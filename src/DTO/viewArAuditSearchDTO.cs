/*
 * Search criteria with company, customer id and customer code values, plus a creation-date range
 * whose nullable bounds start unset.
 */
using System;

namespace EntityServices.DTO {
    public class viewArAuditSearchDTO : BaseSearchDTO {

        public long CompanyCode { get; set; }
        public long CustomerId { get; set; }
        public DateTime ? CreateDate_start { get; set; }
        public DateTime ? CreateDate_end { get; set; }

        public long CustomerCode { get; set; }

        public viewArAuditSearchDTO() {
        }
    }
}
