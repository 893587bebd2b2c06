/*
 * Extends BaseSearchDTO with UserId, InvGroupId and WorkstationId; the constructor sets all three
 * to 0, which is the value a long holds by default.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procCheckNewNotificationsSearchDTO : BaseSearchDTO {
        public procCheckNewNotificationsSearchDTO() {
            UserId = 0;
            InvGroupId = 0;
            WorkstationId = 0;
        }

        public long UserId { get; set; }
        public long InvGroupId { get; set; }
        public long WorkstationId { get; set; }
    }
}
