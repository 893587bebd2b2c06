/*
 * Extends BaseSearchDTO with DestinationInvGroupId, VendorId, an OrderStatus string and three
 * Include flags, each starting false.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class viewCombinePODataSearchDTO : BaseSearchDTO {
        public long DestinationInvGroupId { get; set; }
        public long VendorId { get; set; }
        public string OrderStatus { get; set; }
        public bool IncludeFromSO { get; set; }
        public bool IncludeManualCreation { get; set; }
        public bool IncludeAutoPO { get; set; }
    }
}
