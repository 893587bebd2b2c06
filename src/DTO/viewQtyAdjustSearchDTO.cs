/*
 * Search criteria that takes a company code, an InvGroupId and an optional ModifyDate at
 * construction. The first two have private setters and stay fixed, while Sku, SkuExtended and
 * ModifyDate remain settable.
 */
using System;

namespace EntityServices.DTO {

    public class viewQtyAdjustSearchDTO : BaseSearchDTO {

        public viewQtyAdjustSearchDTO(long companyCode, long invGroupId, DateTime? modifyDate) {
            CompanyCode = companyCode;
            InvGroupId = invGroupId;
            ModifyDate = modifyDate;
        }

        public long CompanyCode { get; private set; }
        public long InvGroupId { get; private set; }
        public string Sku { get; set; }
        public string SkuExtended { get; set; }
        public DateTime? ModifyDate { get; set; }
    }
}
