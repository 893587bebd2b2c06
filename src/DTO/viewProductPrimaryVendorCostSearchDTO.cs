/*
 * Search criteria scoped by an InvGroupId given to the constructor, with no company code.
 */
namespace EntityServices.DTO {
    public class viewProductPrimaryVendorCostSearchDTO : BaseSearchDTO {

        public viewProductPrimaryVendorCostSearchDTO(long invGroupId) {
            InvGroupId = invGroupId;
        }

        public long InvGroupId { get; set; }
    }
}
