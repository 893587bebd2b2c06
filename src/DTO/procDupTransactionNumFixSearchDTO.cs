/*
 * Extends BaseSearchDTO with a company code, which the empty constructor leaves at 0.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procDupTransactionNumFixSearchDTO: BaseSearchDTO {
        public long CompanyCode { get; set; }

        public procDupTransactionNumFixSearchDTO() { }
    }
}
