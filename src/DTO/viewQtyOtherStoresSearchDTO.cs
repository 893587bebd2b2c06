/*
 * Holds a product id, a sku, and a list of group ids that only the constructor assigns.
 */
using System.Collections.Generic;

namespace EntityServices.DTO
{
    public class viewQtyOtherStoresSearchDTO : BaseSearchDTO
    {
        public viewQtyOtherStoresSearchDTO(List<long> invGroupIds)
        {
            // Stores the caller's list reference, so later changes to that list show through
            // InvGroupIds; a null argument is kept as given.
            InvGroupIds = invGroupIds;
        }

        public long ProductId { get; set; }
        public List<long> InvGroupIds { get; private set; }

        public string Sku { get; set; }
    }
}
