/*
 * Search criteria whose company code is fixed by the constructor, because that property has no
 * setter. It also carries an optional creation-date range and several optional filters, with
 * Increment nullable.
 */
using System;
using System.Collections.Generic;

namespace EntityServices.DTO {
    public class viewInvStoreQtyAuditSearchDTO : BaseSearchDTO {

        public viewInvStoreQtyAuditSearchDTO(long companyCode) {
            CompanyCode = companyCode;
            // Starting with an empty list lets callers Add doc types straight away without first
            // checking for null.
            DocTypes = new List<string>();
        }

        public long CompanyCode { get; }
        public DateTime? CreateDate_start { get; set; } = null;
        public DateTime? CreateDate_end { get; set; } = null;
        public List<string> DocTypes { get; set; }
        public long InvGroupId { get; set; }
        public long QtyTypeId { get; set; }
        public bool? Increment { get; set; }
        public long ReasonId { get; set; }
    }
}
