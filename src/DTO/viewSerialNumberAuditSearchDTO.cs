/*
 * Search criteria bound to a company code, with many numeric id filters that default to 0, a
 * nullable ActionTimeStamp range, SkuExtended and SerialNumber strings, and a list of action
 * types.
 */
using System;
using System.Collections.Generic;

namespace EntityServices.DTO {
    public class viewSerialNumberAuditSearchDTO : BaseSearchDTO {

        public viewSerialNumberAuditSearchDTO(long companyCode) {
            CompanyCode = companyCode;
            // An empty list rather than null lets callers Add action types directly; the public
            // setter still allows the list to be replaced or set to null.
            ActionType_list = new List<string>();
        }

        public long CompanyCode { get; set; }
        public long SerialNumberId { get; set; }
        public long EmployeeId { get; set; }
        public long InvGroupId { get; set; }
        public long ProductId { get; set; }
        public DateTime? ActionTimeStamp_start { get; set; }
        public DateTime? ActionTimeStamp_end { get; set; }
        public List<string> ActionType_list { get; set; }
        public string SkuExtended { get; set; }
        public string SerialNumber { get; set; }
        public long TransactionId { get; set; }
        public long TransferId { get; set; }
        public long ReceivingId { get; set; }
        public long WorkOrderId { get; set; }
    }
}
