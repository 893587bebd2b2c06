/*
 * Extends BaseSearchDTO with a company code and non-nullable StartDate and EndDate, which hold
 * DateTime.MinValue until set.
 */
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using System;

namespace EntityServices.DTO {
    public class procOTBSalesByDateSearchDTO : BaseSearchDTO {
        public long CompanyCode { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public procOTBSalesByDateSearchDTO() { }
    }
}
