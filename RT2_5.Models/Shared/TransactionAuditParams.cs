/*
 * Holds the serializable parameter object that CreateAudit copies field by field into a
 * TransactionAudit row. Its property names mirror that row's columns.
 */
using System;

namespace RT2_5.Models.RpcClasses
{
    /// <summary>What TransactionAuditRpc.CreateAudit records about one audited step of a sale or work order.</summary>
    [Serializable]
    public class TransactionAuditParams
    {
        public long CompanyCode { get; set; }
        public long InvGroupId { get; set; }
        public long WorkstationId { get; set; }
        /// <summary>
        /// The name is kept exactly as spelled, because CreateAudit copies it to the entity column
        /// of the same name.
        /// </summary>
        public long LoggenInUser { get; set; }
        /// <summary>
        /// The nullable ids let an audit point at a transaction, a work order, or neither.
        /// </summary>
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
        /// <summary>
        /// CreateAudit saves this value exactly as given, so the caller must fill it in. A default
        /// DateTime would be stored unchanged.
        /// </summary>
        public DateTime AuditTimestampUTC { get; set; }
        public string RecoveryJSON { get; set; }
    }
}
