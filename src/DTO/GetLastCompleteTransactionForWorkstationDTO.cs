/*
 * Extends BaseSearchDTO with a WorkstationId, which is 0 until set.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class GetLastCompleteTransactionForWorkstationDTO : BaseSearchDTO {
        public long WorkstationId { get; set; }
    }
}
