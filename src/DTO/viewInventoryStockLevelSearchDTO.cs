/*
 * Search criteria taking a company code and a list of InvGroupIds at construction. The list has a
 * private setter, so in this class only the constructor writes it.
 */
using System.Collections.Generic;

namespace EntityServices.DTO {
    public class viewInventoryStockLevelSearchDTO : BaseSearchDTO {

        public viewInventoryStockLevelSearchDTO(long companyCode, List<long> invGroupIds) {
            CompanyCode = companyCode;
            // The list reference is stored as given: later changes to the caller's list show
            // through here, and a null argument leaves InvGroupIds null.
            InvGroupIds = invGroupIds;
        }

        public long CompanyCode { get; set; }

        public long InvGroupId { get; set; }

        public List<long> InvGroupIds { get; private set; }

    }
}
