/*
 * Extends BaseSearchDTO; its only constructor takes the LocationId, which stays settable
 * afterwards.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class OctopusInvGroupToLocationMapSearchDTO : BaseSearchDTO {
        public OctopusInvGroupToLocationMapSearchDTO(long locationId) {
            LocationId = locationId;
        }
        public long LocationId { get; set; }
    }
}
