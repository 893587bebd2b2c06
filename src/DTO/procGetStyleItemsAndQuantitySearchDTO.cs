/*
 * Extends BaseSearchDTO; the constructor requires the company code, InvGroupId, Sku and a start
 * and end date, in that order, and every property remains settable. The Sku is stored as passed,
 * and nothing checks that StartDate comes before EndDate.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procGetStyleItemsAndQuantitySearchDTO : BaseSearchDTO {
        public procGetStyleItemsAndQuantitySearchDTO(long companyCode, long invGroupId, string sku, DateTime startDate, DateTime endDate) {
            CompanyCode = companyCode;
            InvGroupId = invGroupId;
            Sku = sku;
            StartDate = startDate;
            EndDate = endDate;
        }

        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public string Sku { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
