/*
 * Search criteria scoped by an InvGroupId given at construction, with an optional ModifyDate left
 * null.
 */
using System;

namespace EntityServices.DTO {
    public class viewStoreProductListItemsSearchDTO : BaseSearchDTO {

        public viewStoreProductListItemsSearchDTO(long invGroupId) {
            InvGroupId = invGroupId;
        }

        public long InvGroupId { get; set; }
        public DateTime? ModifyDate { get; set; }
    }
}
