/*
 * Implements IDataTransmissionObject directly instead of extending BaseSearchDTO, and declares
 * every member itself, including Id and Display. Nullable ids such as Cashier, TransactionId and
 * ManagerOverrideId stay null until set, strings stay null, and AuditTimestampUTC starts at
 * DateTime.MinValue.
 */
using EntityServices.Interfaces;
using System;

namespace EntityServices.DTO {
    public class procCreateTransactionAuditSearchDTO : IDataTransmissionObject {
        public procCreateTransactionAuditSearchDTO() { }

        public long Id { get; set; }
        public string Display { get; set; }
        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public long WorkstationId { get; set; }
        public long LoggenInUser { get; set; }
        public long? Cashier { get; set; }
        public string TransactionNumber { get; set; }
        public long? TransactionId { get; set; }
        public long? TransactionDetailId { get; set; }
        public string WorkOrderNumber { get; set; }
        public long? WorkOrderId { get; set; }
        public long? WorkOrderDetailId { get; set; }
        public string AuditLog { get; set; }
        public long? ManagerOverrideId { get; set; }
        public bool OverrideRequired { get; set; }
        public DateTime AuditTimestampUTC { get; set; }
        /// <summary>
        /// Held as a raw string; nothing in this class parses or validates it.
        /// </summary>
        public string RecoveryJSON { get; set; }
        public bool ExcludeInactive {  get; set; }
        public string DisplayName {  get; set; }
    }
}
