/*
 * Search criteria pairing OriginatingInvGroup and DestinationInvGroup ids with a company code, all
 * 0 on a new instance.
 */
namespace EntityServices.DTO {
    public class TransferDefectiveSearchDTO : BaseSearchDTO {
        public TransferDefectiveSearchDTO() {
        }

        public long OriginatingInvGroup { get; set; }
        public long DestinationInvGroup { get; set; }
        public long CompanyCode { get; set; }
    }
}
