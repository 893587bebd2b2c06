/*
 * Extends BaseSearchDTO; the constructor takes six values. QtyChangedReasonIds and QtyTypeIds have
 * internal setters, so code outside this assembly cannot reassign them, and both are kept as raw
 * strings with no parsing or format check. The other four properties stay publicly settable.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procInvQtyAuditsByDeptSearchDTO : BaseSearchDTO {
        public procInvQtyAuditsByDeptSearchDTO(long companyCode, DateTime startDate, DateTime endDate, bool increment, string qtyChangedReasonIds, string qtyTypeIds) {
            CompanyCode = companyCode;
            StartDate = startDate;
            EndDate = endDate;
            Increment = increment;
            QtyChangedReasonIds = qtyChangedReasonIds;
            QtyTypeIds = qtyTypeIds;
        }

        public long CompanyCode { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool Increment { get; set; }
        public string QtyChangedReasonIds { get; internal set; }
        public string QtyTypeIds { get; internal set; }
    }
}
