/*
 * Search criteria with a company code, source and destination InvGroupId values, a POId and a
 * destination id to exclude. All are long and 0 by default.
 */
namespace EntityServices.DTO {
    public class TransfersPendingReceivingSearchDTO : BaseSearchDTO {

        public long CompanyCode { get; set; }
        public long SourceInvGroupId { get; set; }
        public long DestinationInvGroupId { get; set; }
        public long POId { get; set; }

        public long ExcludeDestinationInvGroupId { get; set; }

        public TransfersPendingReceivingSearchDTO() {

        }
    }
}
