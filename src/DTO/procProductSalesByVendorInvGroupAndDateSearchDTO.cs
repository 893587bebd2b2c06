/*
 * Extends BaseSearchDTO with five get-only values that the constructor sets once. The argument
 * order matters: vendorId comes third, after invGroupId and before the dates, even though the
 * constructor assigns it last. Both ids are longs, so passing them in swapped order still
 * compiles.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procProductSalesByVendorInvGroupAndDateSearchDTO: BaseSearchDTO {
        public procProductSalesByVendorInvGroupAndDateSearchDTO(long companyCode, long invGroupId, long vendorId, DateTime startDate, DateTime endDate) {
            CompanyCode = companyCode;
            InvGroupId = invGroupId;
            StartDate = startDate;
            EndDate = endDate;
            VendorId = vendorId;
        }

        public long CompanyCode { get; }
        public long InvGroupId { get; }
        public long VendorId { get; }
        public DateTime StartDate { get; }
        public DateTime EndDate { get; }
    }
}
