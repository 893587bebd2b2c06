/*
 * Search criteria with an InvGroupId, an AllowOnTransfer flag that defaults to false, and an
 * optional ModifyDate.
 */
using System;

namespace EntityServices.DTO {
    public class viewSelectProductsToTransferSearchDTO : BaseSearchDTO {
        public viewSelectProductsToTransferSearchDTO() {
        }

        public long InvGroupId { get; set; }

        public bool AllowOnTransfer { get; set; }
        public DateTime? ModifyDate { get; set; }
    }
}
