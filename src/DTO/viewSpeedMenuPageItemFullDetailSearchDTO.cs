/*
 * Search criteria bound to a company code, adding item, page and menu ids that default to 0,
 * MenuName and PageName strings, and an optional ModifyDate.
 */
using System;

namespace EntityServices.DTO {
    public class viewSpeedMenuPageItemFullDetailSearchDTO : BaseSearchDTO {

        public viewSpeedMenuPageItemFullDetailSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
        public long SpeedMenuPageItemId { get; set; }
        public long SpeedMenuPageId { get; set; }
        public long SpeedMenuId { get; set; }
        public string MenuName { get; set; }
        public string PageName { get; set; }

        public DateTime? ModifyDate { get; set; }
    }
}
