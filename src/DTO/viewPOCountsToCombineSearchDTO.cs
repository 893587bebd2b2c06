/*
 * Extends BaseSearchDTO with DestinationInvGroupId and VendorId, both 0 until set.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class viewPOCountsToCombineSearchDTO : BaseSearchDTO {
        public long DestinationInvGroupId { get; set; }
        public long VendorId { get; set; }
    }
}
