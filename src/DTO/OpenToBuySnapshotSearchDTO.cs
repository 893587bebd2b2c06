/*
 * Extends BaseSearchDTO with a company code and Months and Years arrays, which stay null until a
 * caller assigns them.
 */
using EntityServices.Interfaces;
using IdeaBlade.Persistence;

namespace EntityServices.DTO {
    public class OpenToBuySnapshotSearchDTO : BaseSearchDTO {
        public long CompanyCode { get; set; }
        public int[] Months { get; set; }
        public int[] Years { get; set; }
        public OpenToBuySnapshotSearchDTO() { }
    }
}
