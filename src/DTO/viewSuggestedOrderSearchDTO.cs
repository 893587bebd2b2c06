/*
 * Search criteria with a company code and two lists, InvGroupIds and StoreNames, which the empty
 * constructor leaves null.
 */
using System.Collections.Generic;

namespace EntityServices.DTO {
    public class viewSuggestedOrderSearchDTO : BaseSearchDTO {

        public viewSuggestedOrderSearchDTO() {
            
        }

        public long CompanyCode { get; set; }

        public List<long> InvGroupIds { get; set; }

        public List<string> StoreNames { get; set; }

    }
}
