using System;

namespace EntityServices.DTO {
    public class viewPromotionFullDetailSearchDTO : BaseSearchDTO {

        // NOTE: For all time range filters
        // the condition is <= StartDate and >= EndDate

        public viewPromotionFullDetailSearchDTO() {
            // These assignments repeat the defaults. ExcludeInactive is not declared in this
            // class, so it is inherited from BaseSearchDTO.
            CompanyCode = 0;
            InvGroupId = 0;
            ExcludeInactive = false;
        }

        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }

        public DateTime? StartBeforeDate { get; set; }
        public DateTime? EndAfterDate { get; set; }




    }
}
