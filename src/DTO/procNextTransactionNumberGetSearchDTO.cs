/*
 * Extends BaseSearchDTO; the only constructor takes the WorkstationId, which stays settable
 * afterwards.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procNextTransactionNumberGetSearchDTO : BaseSearchDTO {
        public procNextTransactionNumberGetSearchDTO(long workstationId) {
            WorkstationId = workstationId;
        }
        public long WorkstationId { get; set; }
    }
}
