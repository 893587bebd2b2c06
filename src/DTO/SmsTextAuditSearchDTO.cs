/*
 * Search criteria scoped to a company code passed to the constructor. Three further numeric ids
 * are set to zero, and there is an optional creation-date range.
 */
using System;

namespace EntityServices.DTO {
    public class SmsTextAuditSearchDTO : BaseSearchDTO
    {
        public SmsTextAuditSearchDTO(long companyCode) {

            CompanyCode = companyCode;
            CustomerCode = 0; // Prevents SO warning
            TransactionId = 0; // Prevents SO warning
            WorkOrderId = 0; // Prevents SO warning
        }

        public long CompanyCode { get; set; }
        public long CustomerCode { get; set; }
        public long TransactionId { get; set; }
        public long WorkOrderId { get; set; }

        /// <summary>
        /// Both date bounds start null, so a new instance carries no date range until one or both
        /// are assigned.
        /// </summary>
        public DateTime? CreateDate_Start { get; set; } = null;
        public DateTime? CreateDate_End { get; set; } = null;
    }
}
