/*
 * Extends BaseSearchDTO with a company code, which stays 0 until a caller assigns it.
 */
using EntityServices.Interfaces;

namespace EntityServices.DTO {
    public class procFixBlankTransactionNumbersSearchDTO : BaseSearchDTO {
        public procFixBlankTransactionNumbersSearchDTO()
        { }

        public long CompanyCode { get; set; }
    }
}
