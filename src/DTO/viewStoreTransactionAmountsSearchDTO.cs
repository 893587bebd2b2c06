/*
 * Search criteria bound to a company code, with an InvGroupId, a nullable StartDate and EndDate,
 * and a TransactionStatus string that starts null.
 */
using System;

namespace EntityServices.DTO {
    public class viewStoreTransactionAmountsSearchDTO : BaseSearchDTO {

        public viewStoreTransactionAmountsSearchDTO(long companyCode) {
            CompanyCode = companyCode;
        }

        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public string TransactionStatus { get; set; }

    }
}
